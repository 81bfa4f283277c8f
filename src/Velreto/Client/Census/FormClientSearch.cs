/*
 * Resident search dialog that either runs a one-shot quick search from a name string passed to its
 * constructor, or lets the user fill in search fields and pick a row from a results grid. When a
 * row is chosen, both paths store the episode in mintSelectedEpisodeID, write xSpanID and the
 * episode into the ClientContext exposed as SearchContext, and close the form. Every constructor
 * relies on a SecurityContext already held in Cache, and its OrgUnitID becomes the facility unless
 * one is passed in. Initialize() loads the status list and applies panel security, and
 * SetUpDataGrid() must run before results are bound, because it decides which columns the user may
 * see.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlTypes;
using Velreto.Client.Common;
using Velreto.ServerProxy;

namespace Velreto.Client.Census
{
	public class FormClientSearch : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label12;
		private Label label10;
		private TextBox txtMidName;
		private TextBox txtFirstName;
		private TextBox txtLastName;
		private CustomComboBox cmbStatus;
		private TextBox txtSSN;
		private TextBox txtMedicare;
		private TextBox txtMedicaid;
		private TextBox txtContactLast;
		private DataGridCustom dgSearchResults;
		private VelretoButton btnCancel;
		private VelretoButton btnSelect;
		private VelretoButton btnSearch;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Server proxy used for the quick search, the full search and the original admit date
		/// lookups.
		/// </summary>
		private Velreto.Server.Client objClient = new Velreto.Server.Client();
		/// <summary>
		/// Holds the latest results. It stays null until a search runs or the DataSet constructor
		/// supplies one, which is why btnSelect_Click checks it for null first.
		/// </summary>
		private System.Data.DataSet dsClient;
		/// <summary>
		/// Holds copies of cached lookup tables, so the extra "Active" row added in Initialize()
		/// never touches the cached originals.
		/// </summary>
		private System.Data.DataSet dsSupport;
		private int OrgUnitID;
		private System.Windows.Forms.Label label3;
		private	int	FacilityID;
		/// <summary>
		/// Stays Int32.MinValue until an episode is chosen, and Cancel leaves it there.
		/// </summary>
		private int mintSelectedEpisodeID = System.Int32.MinValue;
		/// <summary>
		/// Set to -1 when the visible Client ID box is empty, and to the parsed number otherwise.
		/// When the box is hidden, the value passed to the server stays at this initial 0.
		/// </summary>
		private int intClientID = 0;
		/// <summary>
		/// Only the quick-search path in ParseInitialSearchCriteria assigns this, and choosing from
		/// the grid leaves it unchanged.
		/// </summary>
		private int mintSelectedResidentID = System.Int32.MinValue;
		private SecurityContext sContext;
		private ClientContext cContext;

		public ClientContext SearchContext
		{ 
			get
			{
				return cContext;
			}
			set
			{
				cContext = value;
			}
		}

		/// <summary>
		/// When true, only rows whose xSpanID is 1 are listed or auto-selected.
		/// </summary>
		private bool mblnEpisodeOnly = false;

		public bool bEpisodeOnly
		{
			get
			{
				return mblnEpisodeOnly;
			}
			set
			{
				mblnEpisodeOnly = value;
			}
		}
		private System.Windows.Forms.TextBox txtResidentNumber;
		private System.Windows.Forms.TextBox txtEpisodeNumber;
		private System.Windows.Forms.TextBox txtMedicalRecordNumber;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtClientID;
		private System.Windows.Forms.Label label11;

		public int SelectedEpisodeID 
		{
			get
			{
				return mintSelectedEpisodeID;
			}
			set
			{
				mintSelectedEpisodeID = value;
			}
		}

		public int SelectedResidentID
		{
			get
			{
				return mintSelectedResidentID;
			}
			set
			{
				mintSelectedResidentID = value;
			}
		}

		/// <summary>
		/// Searches within the facility taken from the cached SecurityContext, and starts with an
		/// empty form.
		/// </summary>
		public FormClientSearch()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			FacilityID = sContext.OrgUnitID;

			//Populate data set with data
			Initialize();
		}

		/// <summary>
		/// Uses the caller's facility instead of the security context's. It also creates an empty
		/// ClientContext up front, so a later selection has a context to write into.
		/// </summary>
		public FormClientSearch(int FacilityID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.FacilityID = FacilityID;

			sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			if (this.cContext == null)
			{
				this.cContext = new ClientContext();
			}
			// load the pConSet
			DataSet pConSet = new DataSet();

			//Populate data set with data
			Initialize();
		}

		/// <summary>
		/// These string constructors don't call InitializeComponent, because
		/// ParseInitialSearchCriteria does it itself, and calling it twice would build the controls
		/// twice.
		/// </summary>
		public FormClientSearch(string pstrSearchCriteria)
		{
			ParseInitialSearchCriteria(pstrSearchCriteria, null);
		}

		public FormClientSearch(string pstrSearchCriteria, ClientContext pContextToLoad)
		{
			ParseInitialSearchCriteria(pstrSearchCriteria, pContextToLoad);
		}

		public FormClientSearch(string pstrSearchCriteria, bool bEpisodeOnly)
		{
			// Must be set before parsing, because the parse reads bEpisodeOnly when deciding
			// whether a single hit may be auto-selected.
			this.mblnEpisodeOnly = bEpisodeOnly;
			ParseInitialSearchCriteria(pstrSearchCriteria, null);
		}

		public FormClientSearch(string pstrSearchCriteria, bool bEpisodeOnly, ClientContext pContextToLoad)
		{
			this.mblnEpisodeOnly = bEpisodeOnly;
			ParseInitialSearchCriteria(pstrSearchCriteria, pContextToLoad);
		}

		/// <summary>
		/// Shows results supplied by the caller instead of searching. dsIn must contain a table
		/// named "Client".
		/// </summary>
		public FormClientSearch(System.Data.DataSet dsIn)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			FacilityID = sContext.OrgUnitID;

			//Populate data set with data
			Initialize(dsIn);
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

		/// <summary>
		/// Runs a quick search on a free-text name and picks the outcome by hit count. With no hits
		/// it shows an empty form. Several rows for one ClientID are cut down to the latest
		/// episode. Exactly one row is selected at once and the form closes. Rows for several
		/// residents are listed for the user to choose from.
		/// </summary>
		private void ParseInitialSearchCriteria(string strFilter, ClientContext pContextToLoad)
		{
			// attempting to do a direct / quick search
			InitializeComponent();

			sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			FacilityID = sContext.OrgUnitID;

			// A context passed in by the caller takes priority, and a fresh one is created only
			// when none exists.
			if (pContextToLoad != null)
			{
				this.cContext = pContextToLoad;
			}
			if (this.cContext == null)
			{
				this.cContext = new ClientContext();
			}
			// load the pConSet
			System.Data.DataSet pConSet = new System.Data.DataSet();

			// strFilter must not be null. Input that is only whitespace trims to length 0 and
			// falls through to an empty form.
			strFilter = strFilter.Trim();
			if (strFilter.Length > 0)
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				// The parts are indexed by Format.NameParts, and the server call below uses the
				// Last, First and Middle parts.
				string[] ResultArray = Format.ParseName(strFilter);
				// since the quick search can be a combination name/partial ssn/both, we'll try to parse out what was sent to us
				// 	first, try to parse out the name
				if (ResultArray[(int) Format.NameParts.First].Trim().Length > 0)
				{
					// The boxes are filled only when the First part is non-empty, but the server
					// call below uses the parsed parts either way.
					txtLastName.Text = ResultArray[(int)Format.NameParts.Last].Trim();
					txtFirstName.Text = ResultArray[(int)Format.NameParts.First].Trim();
				}
				
				pConSet = objClient.GetClientQuickSearch(ResultArray[(int)Format.NameParts.Last], ResultArray[(int)Format.NameParts.First], ResultArray[(int)Format.NameParts.Middle], FacilityID, this.sContext.GenerateKey());

				CommonFunctions.TZProcessDataSet(pConSet, "server", "facility", new string[]{}, new string[]{"DOB"});
				
				System.Data.DataTable dtClient = pConSet.Tables["Client"];
				// No hits give the ordinary empty search form.
				if (dtClient.Rows.Count == 0) 
				{
					Initialize();
					return;
				}
				if (dtClient.Rows.Count > 1)
				{
					// if there is more than one result returned and it's for a single resident, give them the latest episode
					bool blnSingleResident = true;
					
					long cID = System.Convert.ToInt64(dtClient.Rows[0]["ClientID"]);
					foreach (System.Data.DataRow dr in dtClient.Rows)
					{
						// The flag is ANDed row by row against the first row's ClientID, and the
						// loop stops at the first row that differs.
						blnSingleResident = (blnSingleResident & (cID ==  System.Convert.ToInt64(dr["ClientID"])));
						if (blnSingleResident == false)
						{
							break;
						}
					}
					if (blnSingleResident == true)
					{
						// keep only the most recent episode
						int intCount = dtClient.Rows.Count;
						// Select returns an array, so removing rows inside the loop doesn't
						// disturb the enumeration. The oldest episodes go first until one row is
						// left. Example: three rows with begin dates in January, March and June
						// remove January (count 2), then March (count 1), then stop, which keeps
						// June.
						foreach(System.Data.DataRow dr in dtClient.Select("", "BeginDate ASC"))
						{
							dtClient.Rows.Remove(dr);
							intCount--;
							if (intCount == 1)
								break;
						}
					}
				}
				// Reached either by a single hit or by the cut-down above.
				if (dtClient.Rows.Count == 1)
				{
					// we've found our resident, set the episode, close us down, and we should be off to the spaces
					System.Data.DataRow drClient  = dtClient.Rows[0];

					// In episode-only mode, a lone hit whose xSpanID isn't 1 is not accepted, and
					// the user gets an empty form instead.
					if ((bEpisodeOnly == true) && (System.Convert.ToInt32(drClient["xSpanID"]) != 1))
					{
						Initialize();
						return;
					}

					if (drClient["EndDate"].GetType().ToString() != "System.DBNull")
					{
						SqlDateTime t = (SqlDateTime)(System.Convert.ToDateTime(drClient["EndDate"]));
					}
					if (drClient["DOB"].GetType().ToString() != "System.DBNull")
					{
						SqlDateTime t = (SqlDateTime)(System.Convert.ToDateTime(drClient["DOB"]));
					}
					// These IDs are read from the single remaining row and exposed through
					// SelectedEpisodeID and SelectedResidentID.
					mintSelectedEpisodeID = System.Convert.ToInt32(drClient["EpisodeID"]);
					mintSelectedResidentID = System.Convert.ToInt32(drClient["ClientID"]);
					// get the census location for the person
					Server.Span sp = new Velreto.Server.Span();
					System.Data.DataSet dsCensusLocation = sp.GetLocationCurrent(mintSelectedEpisodeID, sContext.GenerateKey());
					string strBld = "";
					if (dsCensusLocation.Tables["LocationBed"].Rows.Count > 0)
					{
						strBld = dsCensusLocation.Tables["LocationBed"].Rows[0]["BedName"].ToString();
						dsCensusLocation.Tables["LocationBed"].Rows[0]["UnitName"].ToString();
						dsCensusLocation.Tables["LocationBed"].Rows[0]["RoomName"].ToString();
					}
					// Load the original admit date
					System.Data.DataSet SpanDS = objClient.GetOriginalAdmitDate(System.Convert.ToInt32(drClient["ClientID"]), FacilityID, sContext.GenerateKey());
					CommonFunctions.TZProcessDataSet(SpanDS, "server", "facility");
					if (SpanDS.Tables["Span"].Rows.Count > 0)
					{
						try
						{
							SqlDateTime.Parse((SpanDS.Tables["Span"].Rows[0]["BeginDate"].ToString()));
						}
						catch
						{
							SqlDateTime t = SqlDateTime.Null;
						}
					}
					else
					{
						SqlDateTime t = SqlDateTime.Null;
					}
					// Set the span ID
					this.cContext.xSpanID = (int)drClient["xSpanID"];
					this.cContext.Set(mintSelectedEpisodeID, 0);
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					// Closes the form while it is still inside its constructor, so no grid choice
					// is needed.
					Close();
				}
				else
				{
					// More than one resident matched, so the rows are bound to the grid for the
					// user to pick from.
					Initialize(pConSet);
				}
			} 
			else
			{
				Initialize();
			}

		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormClientSearch));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtClientID = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtResidentNumber = new System.Windows.Forms.TextBox();
			this.txtEpisodeNumber = new System.Windows.Forms.TextBox();
			this.txtMedicalRecordNumber = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.btnSearch = new Velreto.Client.Common.VelretoButton();
			this.txtMidName = new System.Windows.Forms.TextBox();
			this.txtFirstName = new System.Windows.Forms.TextBox();
			this.txtLastName = new System.Windows.Forms.TextBox();
			this.cmbStatus = new Velreto.Client.Common.CustomComboBox();
			this.txtMedicaid = new System.Windows.Forms.TextBox();
			this.txtMedicare = new System.Windows.Forms.TextBox();
			this.txtSSN = new System.Windows.Forms.TextBox();
			this.txtContactLast = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnSelect = new Velreto.Client.Common.VelretoButton();
			this.dgSearchResults = new Velreto.Client.Common.DataGridCustom();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgSearchResults)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(30, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Last:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(157, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "First:";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.txtClientID);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.txtResidentNumber);
			this.groupBox1.Controls.Add(this.txtEpisodeNumber);
			this.groupBox1.Controls.Add(this.txtMedicalRecordNumber);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.btnSearch);
			this.groupBox1.Controls.Add(this.txtMidName);
			this.groupBox1.Controls.Add(this.txtFirstName);
			this.groupBox1.Controls.Add(this.txtLastName);
			this.groupBox1.Controls.Add(this.cmbStatus);
			this.groupBox1.Controls.Add(this.txtMedicaid);
			this.groupBox1.Controls.Add(this.txtMedicare);
			this.groupBox1.Controls.Add(this.txtSSN);
			this.groupBox1.Controls.Add(this.txtContactLast);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(753, 140);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Search By";
			// 
			// txtClientID
			// 
			this.txtClientID.AccessibleName = "Medical Record Number";
			this.txtClientID.Location = new System.Drawing.Point(461, 114);
			this.txtClientID.Name = "txtClientID";
			this.txtClientID.Size = new System.Drawing.Size(117, 20);
			this.txtClientID.TabIndex = 24;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(461, 98);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(104, 13);
			this.label11.TabIndex = 25;
			this.label11.Text = "Client ID (System ID)";
			// 
			// txtResidentNumber
			// 
			this.txtResidentNumber.AccessibleName = "Resident ID";
			this.txtResidentNumber.Location = new System.Drawing.Point(8, 114);
			this.txtResidentNumber.Name = "txtResidentNumber";
			this.txtResidentNumber.Size = new System.Drawing.Size(120, 20);
			this.txtResidentNumber.TabIndex = 8;
			// 
			// txtEpisodeNumber
			// 
			this.txtEpisodeNumber.AccessibleName = "Episode Number";
			this.txtEpisodeNumber.Location = new System.Drawing.Point(160, 114);
			this.txtEpisodeNumber.Name = "txtEpisodeNumber";
			this.txtEpisodeNumber.Size = new System.Drawing.Size(120, 20);
			this.txtEpisodeNumber.TabIndex = 9;
			// 
			// txtMedicalRecordNumber
			// 
			this.txtMedicalRecordNumber.AccessibleName = "Medical Record Number";
			this.txtMedicalRecordNumber.Location = new System.Drawing.Point(312, 114);
			this.txtMedicalRecordNumber.Name = "txtMedicalRecordNumber";
			this.txtMedicalRecordNumber.Size = new System.Drawing.Size(117, 20);
			this.txtMedicalRecordNumber.TabIndex = 10;
			// 
			// label4
			// 
			this.label4.AccessibleName = "";
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(5, 98);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(59, 13);
			this.label4.TabIndex = 21;
			this.label4.Text = "Resident#:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(157, 98);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(55, 13);
			this.label8.TabIndex = 22;
			this.label8.Text = "Episode#:";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(309, 98);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(92, 13);
			this.label9.TabIndex = 23;
			this.label9.Text = "Medical Record#:";
			// 
			// btnSearch
			// 
			this.btnSearch.AccessibleName = "Search Button";
			this.btnSearch.BackColor = System.Drawing.SystemColors.Control;
			this.btnSearch.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSearch.Icon = "search_24";
			this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSearch.Location = new System.Drawing.Point(570, 31);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Padding = new System.Windows.Forms.Padding(3, 0, 23, 0);
			this.btnSearch.ReadOnlyDisabled = false;
			this.btnSearch.Size = new System.Drawing.Size(120, 36);
			this.btnSearch.TabIndex = 11;
			this.btnSearch.Text = "Search";
			this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSearch.UseVisualStyleBackColor = false;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// txtMidName
			// 
			this.txtMidName.AccessibleName = "Middle Name";
			this.txtMidName.Location = new System.Drawing.Point(312, 31);
			this.txtMidName.Name = "txtMidName";
			this.txtMidName.Size = new System.Drawing.Size(40, 20);
			this.txtMidName.TabIndex = 2;
			this.txtMidName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TestForCarriageReturn);
			// 
			// txtFirstName
			// 
			this.txtFirstName.AccessibleName = "First Name";
			this.txtFirstName.Location = new System.Drawing.Point(160, 31);
			this.txtFirstName.Name = "txtFirstName";
			this.txtFirstName.Size = new System.Drawing.Size(120, 20);
			this.txtFirstName.TabIndex = 1;
			this.txtFirstName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TestForCarriageReturn);
			// 
			// txtLastName
			// 
			this.txtLastName.AccessibleName = "Last Name";
			this.txtLastName.Location = new System.Drawing.Point(8, 31);
			this.txtLastName.Name = "txtLastName";
			this.txtLastName.Size = new System.Drawing.Size(120, 20);
			this.txtLastName.TabIndex = 0;
			this.txtLastName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TestForCarriageReturn);
			// 
			// cmbStatus
			// 
			this.cmbStatus.AccessibleName = "Status";
			this.cmbStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStatus.Location = new System.Drawing.Point(418, 31);
			this.cmbStatus.Name = "cmbStatus";
			this.cmbStatus.Size = new System.Drawing.Size(120, 21);
			this.cmbStatus.TabIndex = 3;
			// 
			// txtMedicaid
			// 
			this.txtMedicaid.AccessibleName = "Medicaid Number";
			this.txtMedicaid.Location = new System.Drawing.Point(8, 71);
			this.txtMedicaid.Name = "txtMedicaid";
			this.txtMedicaid.Size = new System.Drawing.Size(120, 20);
			this.txtMedicaid.TabIndex = 4;
			this.txtMedicaid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TestForCarriageReturn);
			// 
			// txtMedicare
			// 
			this.txtMedicare.AccessibleName = "Medicare Number";
			this.txtMedicare.Location = new System.Drawing.Point(160, 71);
			this.txtMedicare.Name = "txtMedicare";
			this.txtMedicare.Size = new System.Drawing.Size(120, 20);
			this.txtMedicare.TabIndex = 5;
			this.txtMedicare.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TestForCarriageReturn);
			// 
			// txtSSN
			// 
			this.txtSSN.AccessibleName = "SSN";
			this.txtSSN.Location = new System.Drawing.Point(312, 71);
			this.txtSSN.Name = "txtSSN";
			this.txtSSN.Size = new System.Drawing.Size(77, 20);
			this.txtSSN.TabIndex = 6;
			this.txtSSN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TestForCarriageReturn);
			// 
			// txtContactLast
			// 
			this.txtContactLast.AccessibleName = "Contact Last Name";
			this.txtContactLast.Location = new System.Drawing.Point(418, 71);
			this.txtContactLast.Name = "txtContactLast";
			this.txtContactLast.Size = new System.Drawing.Size(120, 20);
			this.txtContactLast.TabIndex = 7;
			this.txtContactLast.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TestForCarriageReturn);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(309, 15);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(41, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "Middle:";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(415, 15);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(40, 13);
			this.label12.TabIndex = 17;
			this.label12.Text = "Status:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(5, 55);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(60, 13);
			this.label7.TabIndex = 10;
			this.label7.Text = "Medicaid#:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(157, 55);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(61, 13);
			this.label6.TabIndex = 11;
			this.label6.Text = "Medicare#:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(309, 55);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(31, 13);
			this.label3.TabIndex = 12;
			this.label3.Text = "SS#:";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(415, 55);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(70, 13);
			this.label10.TabIndex = 10;
			this.label10.Text = "Contact Last:";
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(665, 409);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSelect
			// 
			this.btnSelect.AccessibleName = "Select Name";
			this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelect.BackColor = System.Drawing.SystemColors.Control;
			this.btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSelect.Icon = "go_24";
			this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelect.Location = new System.Drawing.Point(579, 409);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
			this.btnSelect.ReadOnlyDisabled = false;
			this.btnSelect.Size = new System.Drawing.Size(80, 32);
			this.btnSelect.TabIndex = 9;
			this.btnSelect.Text = "Select";
			this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSelect.UseVisualStyleBackColor = false;
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// dgSearchResults
			// 
			this.dgSearchResults.AllowSorting = false;
			this.dgSearchResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgSearchResults.BackColor = System.Drawing.Color.White;
			this.dgSearchResults.BackgroundColor = System.Drawing.Color.White;
			this.dgSearchResults.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgSearchResults.CaptionVisible = false;
			this.dgSearchResults.DataMember = "";
			this.dgSearchResults.EpisodeNumber = "";
			this.dgSearchResults.FlatMode = true;
			this.dgSearchResults.ForeColor = System.Drawing.Color.Black;
			this.dgSearchResults.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
			this.dgSearchResults.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgSearchResults.Location = new System.Drawing.Point(8, 163);
			this.dgSearchResults.MultipleEpisodes = false;
			this.dgSearchResults.MultiSelect = false;
			this.dgSearchResults.Name = "dgSearchResults";
			this.dgSearchResults.PanelName = null;
			this.dgSearchResults.ParentRowsVisible = false;
			this.dgSearchResults.ReadOnly = true;
			this.dgSearchResults.RowHeadersVisible = false;
			this.dgSearchResults.SelectionBackColor = System.Drawing.Color.White;
			this.dgSearchResults.SelectionForeColor = System.Drawing.Color.Black;
			this.dgSearchResults.Size = new System.Drawing.Size(753, 240);
			this.dgSearchResults.TabIndex = 10;
			this.dgSearchResults.DoubleClick += new System.EventHandler(this.dgSearchResults_DoubleClick);
			// 
			// FormClientSearch
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(766, 453);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.dgSearchResults);
			this.Controls.Add(this.groupBox1);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormClientSearch";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "Resident Search";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgSearchResults)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// CurrentRowIndex is -1 when there is no current row, and in that case a double-click does
		/// nothing.
		/// </summary>
		private void dgSearchResults_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.dgSearchResults.CurrentRowIndex >= 0)
			{
				this.btnSelect_Click(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Keys.Enter has the value 13, which is the carriage-return character KeyPress delivers
		/// for Enter. This makes Enter in any wired text box run the search.
		/// </summary>
		private void TestForCarriageReturn(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar  == Convert.ToChar(Keys.Enter))
			{
				this.btnSearch_Click(this, new System.EventArgs());
			}
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			bool blnSuccess = true;
			// The Client ID box is only parsed when Initialize() has made it visible.
			if (this.txtClientID.Visible == true)
			{
				if (this.txtClientID.Text.Length == 0)
				{
					intClientID = -1;
				}
				else
				{
					try
					{
						intClientID = System.Convert.ToInt32(this.txtClientID.Text);
					}
					catch
					{
						// Text that isn't an integer, or that overflows Int32, stops the search
						// and shows the message below.
						blnSuccess = false;
					}
				}
			}
			if (blnSuccess == true)
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				// This is the selected xClientStatusID. For the "Active" row added in
				// Initialize(), it is 999.
				int intSearchStatus = (int)this.cmbStatus.SelectedValue;
				int nFacilityID = this.FacilityID;
				// Dashes are removed from the SSN, so a value typed as 111-22-3333 is sent as
				// 111223333. The contact last name is trimmed, and the other boxes are sent as
				// typed.
				dsClient = objClient.GetClientSearchResults(txtSSN.Text.Replace("-",""), txtLastName.Text, txtFirstName.Text, txtMidName.Text, txtMedicaid.Text, txtMedicare.Text, intSearchStatus, txtEpisodeNumber.Text, txtContactLast.Text.Trim(), txtResidentNumber.Text, txtMedicalRecordNumber.Text, nFacilityID, intClientID, this.sContext.GenerateKey() );
				CommonFunctions.TZProcessDataSet(dsClient, "server", "facility", new string[]{}, new string[]{"DOB"});
				// Table styles are built only once, and later searches reuse them.
				if (dgSearchResults.TableStyles.Count == 0)
				{ 
					SetUpDataGrid();
				}
				// The grid is unbound first, and a new DataView is then bound over the fresh
				// Client table.
				this.dgSearchResults.DataSource = null;
				if (bEpisodeOnly == true)
				{
					this.dgSearchResults.DataSource = new System.Data.DataView(dsClient.Tables["Client"], "xSpanID = 1", "", System.Data.DataViewRowState.CurrentRows);
				}
				else
				{
					this.dgSearchResults.DataSource = new System.Data.DataView(dsClient.Tables["Client"], "", "", System.Data.DataViewRowState.CurrentRows);
				}
				// Panel security is applied again after rebinding, with the same panel name used
				// at startup.
				this.sContext.SetPanelSecurity(this.Controls, "Client Search");
				this.btnSelect.Enabled = (dsClient.Tables["Client"].Rows.Count > 0);
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
			else
			{
				MessageBox.Show("The Client ID field must be a Number");
			}
		}

		/// <summary>
		/// SetUpDataGrid runs before Initialize() so the column styles exist before the rows are
		/// bound.
		/// </summary>
		private void Initialize(DataSet	dsIn) 
		{
			dsClient = dsIn;
			SetUpDataGrid();			
			Initialize();
			if (bEpisodeOnly == true)
			{
				this.dgSearchResults.DataSource = new System.Data.DataView(dsClient.Tables["Client"], "xSpanID = 1", "", System.Data.DataViewRowState.CurrentRows);
			}
			else
			{
				this.dgSearchResults.DataSource = new System.Data.DataView(dsClient.Tables["Client"], "", "", System.Data.DataViewRowState.CurrentRows);
			}
			// This comes after Initialize(), which always disables Select, so the final state
			// depends on the supplied rows.
			if (dsClient.Tables["Client"].Rows.Count == 0) this.btnSelect.Enabled = false;
			else this.btnSelect.Enabled = true;
		}

		/// <summary>
		/// Shared setup used by every constructor path. It centres the form, checks access, fills
		/// the status combo, sets which fields are visible, and leaves Select disabled until
		/// results arrive.
		/// </summary>
		private void Initialize()
		{
			this.CenterToScreen();
			// check permissions on whether this person will be able to view an entity
			if (sContext.CheckAccess("Client Search", "", 0, true) == (int)AccessLevel.NO_ACCESS)
			{
				// At NO_ACCESS the form closes, but the rest of this method still runs in the same
				// call.
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				Close();
			}

			dsSupport = new DataSet();

			// Copy() is needed because a DataTable can belong to only one DataSet, and adding the
			// cached table itself would throw. The copy also keeps the added row out of the cache.
			dsSupport.Tables.Add((((DataSet) Cache.GetCacheObject("StatusSupport")).Tables["xClientStatus"]).Copy());
			dsSupport.Tables.Add((((DataSet) Cache.GetCacheObject("ClientSupport")).Tables["xGender"]).Copy());

			System.Data.DataRow workRow = dsSupport.Tables["xClientStatus"].NewRow();

			// Adds an extra status choice with ID 999, which btnSearch_Click passes to the server
			// like any other status value.
			workRow["Description"] = "Active";
			workRow["xClientStatusID"] = 999;

			dsSupport.Tables["xClientStatus"].Rows.Add(workRow);

			// The view sorts by Description, so SelectedIndex 1 is the second entry in
			// alphabetical order, not a fixed status ID.
			System.Data.DataView statusView = new DataView(dsSupport.Tables["xClientStatus"], "", "Description", DataViewRowState.CurrentRows);

			cmbStatus.DataSource = statusView;
			cmbStatus.DisplayMember = "Description";
			cmbStatus.ValueMember = "xClientStatusID";
			cmbStatus.SelectedIndex = 1;

			sContext.SetPanelSecurity(this.Controls, "Client Search");

			// The Client ID field and its label are shown only when the user name, upper-cased,
			// equals this literal.
			if (sContext.UserName.ToUpper() == "SUPPORTACCESS")
			{
				this.txtClientID.Visible = true;
				this.label11.Visible = true;
			}
			else
			{
				this.txtClientID.Visible = false;
				this.label11.Visible = false;
			}
			this.btnSelect.Enabled = false;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Builds the single table style for the grid, with one column per result field, and lets
		/// AddGridColumn drop any column the user may not see.
		/// </summary>
		private void SetUpDataGrid() 
		{
			System.Windows.Forms.DataGridTableStyle ts = new DataGridTableStyle();
			// The style applies only to a bound table named "Client", which is the table that
			// every DataView in this form wraps.
			ts.MappingName = "Client";
			ts.ReadOnly = true;
			ts.RowHeadersVisible = false;
			ts.AllowSorting = false;
			dgSearchResults.ReadOnly = true;

			dgSearchResults.PanelName = "Client Search";

			// HeaderText also serves as the field name in AddGridColumn's access check, so
			// renaming a header changes which permission entry governs that column.
			DataGridColumnStyle csLLast = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
			csLLast.MappingName = "EntityName";
			csLLast.HeaderText = "Last Name";
			AddGridColumn(csLLast, ts, 125);
			
			DataGridColumnStyle csFirst = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
			csFirst.MappingName = "FirstName";
			csFirst.HeaderText = "First Name";
			AddGridColumn(csFirst, ts, 100);

			DataGridColumnStyle csDOB = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
			csDOB.MappingName = "DOBDisplay";
			csDOB.HeaderText = "DOB";
			AddGridColumn(csDOB, ts, 75);

			DataGridColumnStyle cResidentNumber = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
			cResidentNumber.MappingName = "ClientNumber";
			cResidentNumber.HeaderText = "Resident ID";
			AddGridColumn(cResidentNumber, ts, 75);

			DataGridColumnStyle cEpisodeNumber = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
			cEpisodeNumber.MappingName = "EpisodeNumber";
			cEpisodeNumber.HeaderText = "Episode Number";
			AddGridColumn(cEpisodeNumber, ts, 100);

			// The begin and end date columns use the short-date column type instead of the text
			// column used elsewhere.
			DataGridColumnStyle csBegin = new Velreto.Client.Common.DataGridShortDateColumn();
			csBegin.MappingName = "BeginDate";
			csBegin.HeaderText = "Episode Begin Date";
			AddGridColumn(csBegin, ts, 115);

			DataGridColumnStyle csEnd = new Velreto.Client.Common.DataGridShortDateColumn();
			csEnd.MappingName = "EndDate";
			csEnd.HeaderText = "Episode End Date";
			AddGridColumn(csEnd, ts, 115);

			DataGridColumnStyle csStatus = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
			csStatus.MappingName = "Status";
			csStatus.HeaderText = "Status";
			AddGridColumn(csStatus, ts, 100);

			DataGridColumnStyle csSSN = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
			csSSN.MappingName = "SSN";
			csSSN.HeaderText = "SSN";
			AddGridColumn(csSSN, ts, 75);

			DataGridColumnStyle csMedicaid = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
			csMedicaid.MappingName = "MedicaidNumber";
			csMedicaid.HeaderText = "Medicaid";
			AddGridColumn(csMedicaid, ts, 70);
			
			DataGridColumnStyle csMedicare = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
			csMedicare.MappingName = "MedicareNumber";
			csMedicare.HeaderText = "Medicare";
			AddGridColumn(csMedicare, ts, 70);

			DataGridColumnStyle csMedicalRecordNumber = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
			csMedicalRecordNumber.MappingName = "MedicalRecordNumber";
			csMedicalRecordNumber.HeaderText = "Medical Record Number";
			AddGridColumn(csMedicalRecordNumber, ts, 100);

			dgSearchResults.TableStyles.Add(ts);
		}

		private void AddGridColumn(System.Windows.Forms.DataGridColumnStyle cs, System.Windows.Forms.DataGridTableStyle ts, short pintWidth)
		{
			// A column is added only when the access check returns less than AccessLevel.NO_ACCESS.
			// Otherwise that field is left out of the grid.
			if (sContext.CheckAccess("Client Search", cs.HeaderText, 0, false) < (int)AccessLevel.NO_ACCESS)
			{
				// An empty NullText makes DBNull cells show blank. Hooking OnDblClickCell lets a
				// double-click on a text cell select the row, the same as the grid's own
				// DoubleClick event.
				cs.Width = pintWidth;
				cs.NullText = "";
				if (cs is Velreto.Client.Common.DataGridTextBoxColumnCustom)
				{
					((Velreto.Client.Common.DataGridTextBoxColumnCustom) cs).OnDblClickCell += new System.EventHandler(this.dgSearchResults_DoubleClick);
				}
				ts.GridColumnStyles.Add(cs);
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			// Nothing happens when there are no results or no current row.
			if ((dsClient == null) || (dsClient.Tables["Client"].Rows.Count == 0) || (this.dgSearchResults.CurrentRowIndex < 0)) return;

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			System.Data.DataView view = dsClient.Tables["Client"].DefaultView;

			if (((System.Data.DataView)this.dgSearchResults.DataSource)[this.dgSearchResults.CurrentRowIndex].Row["EndDate"].GetType().ToString() != "System.DBNull")
			{
				SqlDateTime t = (SqlDateTime)(System.DateTime)((System.Data.DataView)this.dgSearchResults.DataSource)[this.dgSearchResults.CurrentRowIndex].Row["EndDate"];
			}
			//View the Original Admit Date
			System.Data.DataSet SpanDS = objClient.GetOriginalAdmitDate((int)((System.Data.DataView)this.dgSearchResults.DataSource)[this.dgSearchResults.CurrentRowIndex].Row["ClientID"], this.FacilityID, sContext.GenerateKey());
			CommonFunctions.TZProcessDataSet(SpanDS, "server", "facility");
			if ((SpanDS.Tables["Span"].Rows.Count > 0) && (SpanDS.Tables["Span"].Rows[0]["BeginDate"] != System.DBNull.Value))
			{
				SqlDateTime.Parse((SpanDS.Tables["Span"].Rows[0]["BeginDate"].ToString()));
			}
			else
			{
				SqlDateTime t = SqlDateTime.Null;
			}

			if (((System.Data.DataView)this.dgSearchResults.DataSource)[this.dgSearchResults.CurrentRowIndex].Row["DOB"].GetType().ToString() != "System.DBNull")
			{
				SqlDateTime t = (SqlDateTime)(System.DateTime)((System.Data.DataView)this.dgSearchResults.DataSource)[this.dgSearchResults.CurrentRowIndex].Row["DOB"];
			}
	
			// Values are read through the bound DataView rather than the table, because
			// CurrentRowIndex counts rows in the view's filtered order. In episode-only mode that
			// order can differ from the table's.
			mintSelectedEpisodeID = (int)((System.Data.DataView)this.dgSearchResults.DataSource)[this.dgSearchResults.CurrentRowIndex].Row["EpisodeID"];
			// get the census location for the person
			Server.Span sp = new Velreto.Server.Span();
			System.Data.DataSet dsCensusLocation = sp.GetLocationCurrent(mintSelectedEpisodeID, sContext.GenerateKey());
			string strBld = "";
			if (dsCensusLocation.Tables["LocationBed"].Rows.Count > 0)
			{
				strBld = dsCensusLocation.Tables["LocationBed"].Rows[0]["BedName"].ToString();
				dsCensusLocation.Tables["LocationBed"].Rows[0]["UnitName"].ToString();
				dsCensusLocation.Tables["LocationBed"].Rows[0]["RoomName"].ToString();
			}

			// Set the span ID
			if (this.cContext == null)
			{
				// Covers constructors that leave cContext null, so xSpanID and the episode can
				// always be written before closing.
				this.cContext = new ClientContext();
			}
			this.cContext.xSpanID = (int)((System.Data.DataView)this.dgSearchResults.DataSource)[this.dgSearchResults.CurrentRowIndex].Row["xSpanID"];
			this.cContext.Set(mintSelectedEpisodeID, 0);
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			Close();
		}

		/// <summary>
		/// Opens the org-unit picker as a modal dialog owned by ParentForm, and listens for its
		/// OrgUnitSelected event.
		/// </summary>
		private void btnSelectLocation_Click(object sender, System.EventArgs e)
		{
			FormOrgUnitSelect formOrg = new FormOrgUnitSelect((int) OrgUnitControl.Location);
			formOrg.WindowState = System.Windows.Forms.FormWindowState.Normal;
			formOrg.OrgUnitSelected += new OrgUnitEventHandler(this.OrgUnitSelected);
			formOrg.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			formOrg.ShowDialog(this.ParentForm);
		}

		private void OrgUnitSelected(object sender, OrgUnitEventArgs e)
		{
			// Records the org unit chosen in the picker.
			OrgUnitID = e.NL.OrgUnitID;
		}

		private void btnClear_Click(object sender, System.EventArgs e)
		{
			// Resets the chosen org unit to 0.
			OrgUnitID = 0;
		}
	}
}
