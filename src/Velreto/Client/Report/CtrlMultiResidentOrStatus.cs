/*
 * A report parameter control that picks residents either one episode at a time or by status flags
 * with a discharge date range. Initialize builds the shared Episodes table dt and its grid style,
 * then switches to status mode. A search stages a match in dr, and Add moves it into dt. The two
 * mode boxes' handlers reset the other mode's controls. GetResult writes the choice as a Parameter
 * XML string and SetResult reads that shape back, setting the mode before the flags so the
 * handler's resets do not overwrite restored values. IsValid applies checks only when Required is
 * 1.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Web.Services.Protocols;
using System.Data;
using CrystalDecisions.Shared;
using Velreto.Client.Census;
using Velreto.Client.Common;


namespace Velreto.Client.Report {
	/// <summary>
	/// Initialize has to run before the event handlers, GetResult, IsValid or SetResult, because it
	/// creates dt. Each of those reads dt.
	/// </summary>
	public class CtrlMultiResidentOrStatus : Velreto.Client.Common.CustomUserControl, iReportParm {

		private Velreto.Client.Common.VelretoButton btnAdd;
		private System.Windows.Forms.TextBox txtEpisode;
		private System.Windows.Forms.TextBox txtResName;
		private Velreto.Client.Common.DataGridCustom dgEpisode;
		private System.Windows.Forms.Label lblEpisodeText;
		private System.Windows.Forms.Label lblResNameText;
		private Velreto.Client.Common.VelretoButton btnSearch;
		private System.Windows.Forms.TextBox txtSearch;

		/// <summary>
		/// Holds the search match between Search and Add. It comes from dt.NewRow, so it has dt's
		/// columns, but it is not in dt.Rows until btnAdd_Click adds it.
		/// </summary>
		private DataRow dr;
		/// <summary>
		/// The selected episodes, shown in dgEpisode and written out by GetResult. It is null until
		/// BuildDataGrid runs.
		/// </summary>
		private DataTable dt;
		/// <summary>
		/// Read from the node's required attribute. Only the value 1 turns on the checks in
		/// IsValid.
		/// </summary>
		private int Required;
		private int MaxResidents;
		private System.Windows.Forms.GroupBox gpResident;
		/// <summary>
		/// Passed unchanged to FormClientSearch as its second argument.
		/// </summary>
		private bool EpisodeOnly;
		private System.Windows.Forms.GroupBox gpStatus;
		private Velreto.Client.Common.DateTimePickerCustom dtpcEndDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpcBeginDate;
		private System.Windows.Forms.CheckBox chkDischarged;
		private System.Windows.Forms.CheckBox chkLOA;
		private System.Windows.Forms.CheckBox chkHospital;
		private System.Windows.Forms.CheckBox chkInHouse;
		private System.Windows.Forms.CheckBox chkResident;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox chkStatus;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.Label lblBeginDate;
		private System.ComponentModel.Container components = null;

		public CtrlMultiResidentOrStatus() {
			InitializeComponent();
		}

		public void Initialize(XmlNode Node) {
			BuildDataGrid();
			// Ticking chkStatus here runs chkStatus_CheckedChanged, which fills in the status
			// defaults and clears dt, so BuildDataGrid must already have created dt.
			chkStatus.Checked = true;
			// This guard stops a second Initialize call from adding a duplicate table style.
			if (dgEpisode.TableStyles.Count == 0) {
				DataGridTableStyle myDataGridTableStyle = new DataGridTableStyle();
				myDataGridTableStyle.RowHeadersVisible = false;
				// This must equal dt's table name, "Episodes", so the DataGrid applies this style
				// to that table.
				myDataGridTableStyle.MappingName = "Episodes";
				DataGridTextBoxColumnCustom Column1 = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
				Column1.MappingName = "EpisodeNumber";
				Column1.HeaderText = "Episode #";
				Column1.Width = 187;
				myDataGridTableStyle.GridColumnStyles.Add(Column1);
				DataGridTextBoxColumnCustom Column2 = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
				Column2.MappingName = "ClientNumber";
				Column2.HeaderText = "Resident #";
				Column2.Width = 187;
				myDataGridTableStyle.GridColumnStyles.Add(Column2);
				DataGridTextBoxColumnCustom Column3 = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
				Column3.MappingName = "ResidentName";
				Column3.HeaderText = "Resident Name";
				Column3.Width = 265;
				myDataGridTableStyle.GridColumnStyles.Add(Column3);
				dgEpisode.TableStyles.Add(myDataGridTableStyle);
			}
			try {
				// A missing or non-numeric required attribute is swallowed and leaves Required at
				// 0, which turns off every check in IsValid.
				Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value);
			} catch {}
		}

		/// <summary>
		/// Disposes the components container when it exists, then lets the base class dispose the
		/// child controls.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Returns an empty string when the choice is acceptable, otherwise the messages to show.
		/// Nothing is checked unless Required is 1.
		/// </summary>
		public string IsValid() {

			string message = "";
			// Resident mode is chosen only through chkResident, so this message covers the case
			// where neither mode box is ticked.
			if (Required == 1 && !chkStatus.Checked && !chkResident.Checked) {
				message = gpResident.Text + "Resident Selection required";
			}

			if (Required == 1 && chkStatus.Checked) {
				// Checked.GetHashCode() is 1 for true and 0 for false, so this sum counts the
				// ticked status boxes; zero means none is ticked.
				if (chkInHouse.Checked.GetHashCode() + chkHospital.Checked.GetHashCode() + chkLOA.Checked.GetHashCode() + chkDischarged.Checked.GetHashCode() == 0) {
					message = message + gpStatus.Text.ToString() + ": " + "At least one Status is required";
				}
				// Each bad date adds its own message, so a missing begin date and a missing end
				// date give two lines joined by a newline.
				if (chkDischarged.Checked.GetHashCode() == 1) {
					if (dtpcBeginDate.Text.Length == 0 || !dtpcBeginDate.CheckValidDate()) {
						if (dtpcEndDate.Text.Length == 0 || !dtpcEndDate.CheckValidDate()) {
							message = message + gpStatus.Text.ToString() + ": " + "Invalid Discharge Begin Date" + "\n";
							message = message + gpStatus.Text.ToString() + ": " + "Invalid Discharge End Date";
						} else {
							message = message + gpStatus.Text.ToString() + ": " + "Invalid Discharge Begin Date";
						}
					} else {
						if (dtpcEndDate.Text.Length == 0 || !dtpcEndDate.CheckValidDate()) {
							message = message + gpStatus.Text.ToString() + ": " + "Invalid Discharge End Date";
						}
					}
				}
			}

			// An empty selection replaces any earlier message rather than appending to it, so this
			// is the only text returned in that case.
			if (Required == 1 && chkResident.Checked && dt.Rows.Count == 0 && dt.Rows.Count == 0) {
				message = gpResident.Text + " Resident Selection must contain at least one resident";
			}
			return message;

        }

		/// <summary>
		/// Builds the Parameter element by string concatenation. Resident names are escaped for
		/// the attribute values; dates go in without escaping. SetResult reads this same shape back.
		/// </summary>
		public string GetResult() {

            string selectby;
            string Node;
            string text;
            // Status is the default. If neither mode box is ticked, the result still says
            // selectby="Status".
            text = "Status";
            if (chkResident.Checked)
            {
                text = "Resident";
            }
            // The selectby value's closing quote is added with the flag attributes in the
            // following statement.
            selectby = "<Parameter name=\"Resident Selection\" selectby=\"" + text;

            // Starts empty. Each later box tests for emptiness to decide whether a ", " separator
            // is needed first.
            string chkText = "";
            // Builds a display list of the ticked statuses from their AccessibleName, in the fixed
            // order In-House, Hospital, LOA, Discharged, e.g. "In-House, LOA".
            if (chkInHouse.Checked && chkText == "")
            {
                chkText = chkInHouse.AccessibleName.ToString();
            }
            if (chkHospital.Checked)
            {
                if (chkText == "")
                {
                    chkText = chkHospital.AccessibleName.ToString();
                }
                else
                {
                    chkText = chkText + ", " + chkHospital.AccessibleName.ToString();
                }
            }
            if (chkLOA.Checked)
            {
                if (chkText == "")
                {
                    chkText = chkLOA.AccessibleName.ToString();
                }
                else
                {
                    chkText = chkText + ", " + chkLOA.AccessibleName.ToString();
                }
            }
            if (chkDischarged.Checked)
            {
                if (chkText == "")
                {
                    chkText = chkDischarged.AccessibleName.ToString();
                }
                else
                {
                    chkText = chkText + ", " + chkDischarged.AccessibleName.ToString();
                }
            }


            // Each flag is written as 1 or 0 through GetHashCode. SetResult treats only the text
            // "1" as ticked.
            Node = selectby + "\"" + " InHouse=\"" + chkInHouse.Checked.GetHashCode().ToString() + "\"" + " Hospital=\"" + chkHospital.Checked.GetHashCode().ToString() + "\"" + " LOA=\"" + chkLOA.Checked.GetHashCode().ToString() + "\"" + " Discharged=\"" + chkDischarged.Checked.GetHashCode().ToString() + "\"" + " textvalue=\"" + chkText + "\"" + " DischargeBeginDate =\"" + dtpcBeginDate.Text.ToString() + "\"" + " DischargeEndDate = \"" + dtpcEndDate.Text.ToString() + "\"";

            // Closes the Parameter start tag. The Episodes child follows.
            Node += ">";
            Node += "<Episodes>";
            // Episode rows are written whichever mode is selected. In status mode dt has been
            // cleared, so the Episodes element is empty.
            foreach (DataRow row in dt.Rows)
            {
                // Escape replaces XML special characters, so a name such as O'Neil & Co becomes
                // O&apos;Neil &amp; Co. EpisodeID comes from an int column and is written as plain
                // digits.
                Node += "<Episode" + " ResidentNumber=\"" + System.Security.SecurityElement.Escape(row["ClientNumber"].ToString()) + "\"" +" EpisodeNumber=\"" + System.Security.SecurityElement.Escape(row["EpisodeNumber"].ToString()) + "\"" +" EpisodeName=\"" + System.Security.SecurityElement.Escape(row["ResidentName"].ToString()) + "\"" +" EpisodeID=\"" + row["EpisodeID"].ToString() + "\"" +"/>";
            }
            Node += "</Episodes>";

			// Closes the element opened in selectby, so the result is one Parameter element with a
			// single Episodes child.
			Node += "</Parameter>";
			return Node;
		}

		/// <summary>
		/// Wraps the saved Parameter in a root element so it parses as one document. Any missing
		/// attribute or bad value throws into the empty catch, which leaves every setting made
		/// before the failure in place.
		/// </summary>
		public void SetResult(string Node) {

			try {
				string xmlds = "<Parameters>" + Node + "</Parameters>";
				XmlDocument doc = new XmlDocument();
				// LoadXml throws on text that is not well formed. The catch then leaves the
				// control unchanged.
				doc.LoadXml(xmlds);
                // Setting a mode box runs its CheckedChanged handler, which resets the status
                // boxes and dates. That is why the saved flags are applied after this step.
                if (doc.SelectSingleNode("Parameters/Parameter/@selectby").Value.ToString() == "Status"){
                    // CheckedChanged fires only when the value changes. If status mode is already
                    // on, as Initialize leaves it, the handler does not run again, and dt and the
                    // dates keep their current contents.
                    chkStatus.Checked = true;
                }
                else
                {
                    // Any selectby value other than the exact text "Status" chooses resident mode.
                    // Its handler unticks Status and blanks the status boxes and dates but leaves
                    // dt as it is.
                    chkResident.Checked = true;
                }

                // Only the exact text "1" ticks a box. Values such as "0", "true" or " 1" all
                // untick it.
                if (doc.SelectSingleNode("Parameters/Parameter/@InHouse").Value.ToString() == "1")
                {
                    chkInHouse.Checked = true;
                }
                else
                {
                    chkInHouse.Checked = false;
                }
                if (doc.SelectSingleNode("Parameters/Parameter/@Hospital").Value.ToString() == "1")
                {
                    chkHospital.Checked = true;
                }
                else
                {
                    chkHospital.Checked = false;
                }
                if (doc.SelectSingleNode("Parameters/Parameter/@LOA").Value.ToString() == "1")
                {
                    chkLOA.Checked = true;
                }
                else
                {
                    chkLOA.Checked = false;
                }
                if (doc.SelectSingleNode("Parameters/Parameter/@Discharged").Value.ToString() == "1")
                {
                    chkDischarged.Checked = true;
                }
                else
                {
                    chkDischarged.Checked = false;
                }


                // The saved dates are restored only when Discharged is set. Otherwise the dates
                // from the mode handler stay.
                if (chkDischarged.Checked)
                {
                    dtpcBeginDate.Text = doc.SelectSingleNode("Parameters/Parameter/@DischargeBeginDate").Value.ToString();
                    dtpcEndDate.Text = doc.SelectSingleNode("Parameters/Parameter/@DischargeEndDate").Value.ToString();

                }

                // Restored rows are appended to dt, which is not cleared first. The grid is
                // rebound after each row so it shows the new contents.
                foreach(XmlNode Episodes in doc.SelectNodes("Parameters/Parameter/Episodes/Episode")) {
                    // If Initialize has not run, dt is null and this throws into the empty catch,
                    // so no episodes are restored.
                    DataRow newrow = dt.NewRow();
                    newrow["EpisodeNumber"] = Episodes.SelectSingleNode("@EpisodeNumber").Value.ToString();
                    newrow["ClientNumber"] = Episodes.SelectSingleNode("@ResidentNumber").Value.ToString();
                    newrow["ResidentName"] = Episodes.SelectSingleNode("@EpisodeName").Value.ToString();
                    // A non-numeric EpisodeID throws here. Rows added for earlier Episode elements
                    // stay in dt, and later elements are skipped.
                    newrow["EpisodeID"] = Convert.ToInt32(Episodes.SelectSingleNode("@EpisodeID").Value.ToString());
                    dt.Rows.Add(newrow);
                    dgEpisode.DataSource = null;
                    dgEpisode.DataSource = dt;
                }
			} catch {}
		}

		private void InitializeComponent()
		{
            this.gpResident = new System.Windows.Forms.GroupBox();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.txtEpisode = new System.Windows.Forms.TextBox();
            this.txtResName = new System.Windows.Forms.TextBox();
            this.dgEpisode = new Velreto.Client.Common.DataGridCustom();
            this.lblEpisodeText = new System.Windows.Forms.Label();
            this.lblResNameText = new System.Windows.Forms.Label();
            this.btnSearch = new Velreto.Client.Common.VelretoButton();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.gpStatus = new System.Windows.Forms.GroupBox();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblBeginDate = new System.Windows.Forms.Label();
            this.dtpcEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpcBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.chkDischarged = new System.Windows.Forms.CheckBox();
            this.chkLOA = new System.Windows.Forms.CheckBox();
            this.chkHospital = new System.Windows.Forms.CheckBox();
            this.chkInHouse = new System.Windows.Forms.CheckBox();
            this.chkResident = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkStatus = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gpResident.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgEpisode)).BeginInit();
            this.gpStatus.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpResident
            // 
            this.gpResident.Controls.Add(this.btnAdd);
            this.gpResident.Controls.Add(this.txtEpisode);
            this.gpResident.Controls.Add(this.txtResName);
            this.gpResident.Controls.Add(this.dgEpisode);
            this.gpResident.Controls.Add(this.lblEpisodeText);
            this.gpResident.Controls.Add(this.lblResNameText);
            this.gpResident.Controls.Add(this.btnSearch);
            this.gpResident.Controls.Add(this.txtSearch);
            this.gpResident.Location = new System.Drawing.Point(11, 39);
            this.gpResident.Name = "gpResident";
            this.gpResident.Size = new System.Drawing.Size(751, 222);
            this.gpResident.TabIndex = 5;
            this.gpResident.TabStop = false;
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleName = "Add Button";
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(668, 28);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAdd.ReadOnlyDisabled = false;
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 10;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtEpisode
            // 
            this.txtEpisode.AccessibleName = "Episode #";
            this.txtEpisode.Location = new System.Drawing.Point(527, 32);
            this.txtEpisode.Name = "txtEpisode";
            this.txtEpisode.ReadOnly = true;
            this.txtEpisode.Size = new System.Drawing.Size(120, 20);
            this.txtEpisode.TabIndex = 9;
            // 
            // txtResName
            // 
            this.txtResName.AccessibleName = "Resident Name";
            this.txtResName.Location = new System.Drawing.Point(320, 32);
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
            this.dgEpisode.Location = new System.Drawing.Point(8, 64);
            this.dgEpisode.MultipleEpisodes = false;
            this.dgEpisode.MultiSelect = false;
            this.dgEpisode.Name = "dgEpisode";
            this.dgEpisode.PanelName = null;
            this.dgEpisode.ParentRowsVisible = false;
            this.dgEpisode.ReadOnly = true;
            this.dgEpisode.RowHeadersVisible = false;
            this.dgEpisode.SelectionBackColor = System.Drawing.Color.White;
            this.dgEpisode.SelectionForeColor = System.Drawing.Color.Black;
            this.dgEpisode.Size = new System.Drawing.Size(639, 152);
            this.dgEpisode.TabIndex = 6;
            this.dgEpisode.TabStop = false;
            // 
            // lblEpisodeText
            // 
            this.lblEpisodeText.Location = new System.Drawing.Point(524, 16);
            this.lblEpisodeText.Name = "lblEpisodeText";
            this.lblEpisodeText.Size = new System.Drawing.Size(100, 16);
            this.lblEpisodeText.TabIndex = 3;
            this.lblEpisodeText.Text = "Episode #";
            // 
            // lblResNameText
            // 
            this.lblResNameText.Location = new System.Drawing.Point(317, 16);
            this.lblResNameText.Name = "lblResNameText";
            this.lblResNameText.Size = new System.Drawing.Size(100, 16);
            this.lblResNameText.TabIndex = 2;
            this.lblResNameText.Text = "Resident Name";
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleName = "Search";
            this.btnSearch.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSearch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.Icon = "search_16";
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new System.Drawing.Point(230, 28);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnSearch.ReadOnlyDisabled = false;
            this.btnSearch.Size = new System.Drawing.Size(75, 26);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "Search";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.AccessibleName = "Search";
            this.txtSearch.Location = new System.Drawing.Point(8, 32);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(216, 20);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // gpStatus
            // 
            this.gpStatus.Controls.Add(this.lblEndDate);
            this.gpStatus.Controls.Add(this.lblBeginDate);
            this.gpStatus.Controls.Add(this.dtpcEndDate);
            this.gpStatus.Controls.Add(this.dtpcBeginDate);
            this.gpStatus.Controls.Add(this.chkDischarged);
            this.gpStatus.Controls.Add(this.chkLOA);
            this.gpStatus.Controls.Add(this.chkHospital);
            this.gpStatus.Controls.Add(this.chkInHouse);
            this.gpStatus.Location = new System.Drawing.Point(11, 264);
            this.gpStatus.Name = "gpStatus";
            this.gpStatus.Size = new System.Drawing.Size(751, 118);
            this.gpStatus.TabIndex = 12;
            this.gpStatus.TabStop = false;
            // 
            // lblEndDate
            // 
            this.lblEndDate.Location = new System.Drawing.Point(360, 66);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(128, 16);
            this.lblEndDate.TabIndex = 9;
            this.lblEndDate.Text = "Discharge End Date";
            // 
            // lblBeginDate
            // 
            this.lblBeginDate.Location = new System.Drawing.Point(168, 66);
            this.lblBeginDate.Name = "lblBeginDate";
            this.lblBeginDate.Size = new System.Drawing.Size(128, 16);
            this.lblBeginDate.TabIndex = 8;
            this.lblBeginDate.Text = "Discharge Begin Date";
            // 
            // dtpcEndDate
            // 
            this.dtpcEndDate.Location = new System.Drawing.Point(363, 86);
            this.dtpcEndDate.LowCalendar = 0;
            this.dtpcEndDate.MonthOnly = false;
            this.dtpcEndDate.Name = "dtpcEndDate";
            this.dtpcEndDate.Size = new System.Drawing.Size(152, 24);
            this.dtpcEndDate.TabIndex = 7;
            // 
            // dtpcBeginDate
            // 
            this.dtpcBeginDate.Location = new System.Drawing.Point(171, 86);
            this.dtpcBeginDate.LowCalendar = 0;
            this.dtpcBeginDate.MonthOnly = false;
            this.dtpcBeginDate.Name = "dtpcBeginDate";
            this.dtpcBeginDate.Size = new System.Drawing.Size(152, 24);
            this.dtpcBeginDate.TabIndex = 6;
            // 
            // chkDischarged
            // 
            this.chkDischarged.AccessibleName = "Discharged";
            this.chkDischarged.Location = new System.Drawing.Point(24, 89);
            this.chkDischarged.Name = "chkDischarged";
            this.chkDischarged.Size = new System.Drawing.Size(104, 17);
            this.chkDischarged.TabIndex = 5;
            this.chkDischarged.Text = "Discharged";
            // 
            // chkLOA
            // 
            this.chkLOA.AccessibleName = "LOA";
            this.chkLOA.Location = new System.Drawing.Point(24, 65);
            this.chkLOA.Name = "chkLOA";
            this.chkLOA.Size = new System.Drawing.Size(104, 16);
            this.chkLOA.TabIndex = 2;
            this.chkLOA.Text = "LOA";
            // 
            // chkHospital
            // 
            this.chkHospital.AccessibleName = "Hospital";
            this.chkHospital.Location = new System.Drawing.Point(24, 41);
            this.chkHospital.Name = "chkHospital";
            this.chkHospital.Size = new System.Drawing.Size(104, 16);
            this.chkHospital.TabIndex = 1;
            this.chkHospital.Text = "Hospital";
            // 
            // chkInHouse
            // 
            this.chkInHouse.AccessibleName = "In-House";
            this.chkInHouse.Location = new System.Drawing.Point(24, 17);
            this.chkInHouse.Name = "chkInHouse";
            this.chkInHouse.Size = new System.Drawing.Size(104, 16);
            this.chkInHouse.TabIndex = 0;
            this.chkInHouse.Text = "In-House";
            // 
            // chkResident
            // 
            this.chkResident.AccessibleName = "Resident";
            this.chkResident.Location = new System.Drawing.Point(130, 21);
            this.chkResident.Name = "chkResident";
            this.chkResident.Size = new System.Drawing.Size(69, 16);
            this.chkResident.TabIndex = 10;
            this.chkResident.Text = "Resident";
            this.chkResident.CheckedChanged += new System.EventHandler(this.chkResident_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 16);
            this.label1.TabIndex = 13;
            this.label1.Text = "Select Residents by:";
            // 
            // chkStatus
            // 
            this.chkStatus.AccessibleName = "In-House";
            this.chkStatus.Location = new System.Drawing.Point(202, 21);
            this.chkStatus.Name = "chkStatus";
            this.chkStatus.Size = new System.Drawing.Size(104, 16);
            this.chkStatus.TabIndex = 14;
            this.chkStatus.Text = "Resident Status";
            this.chkStatus.CheckedChanged += new System.EventHandler(this.chkStatus_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.gpStatus);
            this.groupBox1.Controls.Add(this.chkStatus);
            this.groupBox1.Controls.Add(this.gpResident);
            this.groupBox1.Controls.Add(this.chkResident);
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(768, 391);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Resident Selection";
            // 
            // CtrlMultiResidentOrStatus
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "CtrlMultiResidentOrStatus";
            this.Size = new System.Drawing.Size(778, 394);
            this.gpResident.ResumeLayout(false);
            this.gpResident.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgEpisode)).EndInit();
            this.gpStatus.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		private void btnSearch_Click(object sender, System.EventArgs e) {

			// Stops when the selection holds exactly MaxResidents rows. A MaxResidents of 0 means
			// no limit.
			if (dt.Rows.Count == MaxResidents && MaxResidents > 0) {
				MessageBox.Show("You have selected the max number of residents allowed.");
				btnAdd.Enabled = false;
			} else {
				
				
				// The search box text and EpisodeOnly go to the search form, which fills
				// SearchContext. An EpisodeID of 0 there means no match yet.
				FormClientSearch f = new FormClientSearch(txtSearch.Text,EpisodeOnly);
				// A SearchContext that already has an EpisodeID skips the dialog and uses that
				// match directly.
				if (f.SearchContext.EpisodeID == 0) {
					f.StartPosition = FormStartPosition.CenterParent;
					// The dialog is modal and owned by the form that holds this control.
					f.ShowDialog(this.ParentForm);
				}
				// The match is only staged in dr and the read-only boxes. It joins the selection
				// when Add is clicked.
				if (f.SearchContext.EpisodeID > 0) {
					txtEpisode.Text = f.SearchContext.EpisodeNumber;
					txtResName.Text = f.SearchContext.LastName + " , " + f.SearchContext.FirstName;
					// A new match replaces any row staged earlier but not yet added. A search with
					// no match leaves the earlier staged row in dr.
					dr = dt.NewRow();
					dr["EpisodeNumber"] = f.SearchContext.EpisodeNumber;
					dr["ClientNumber"] = f.SearchContext.ClientNumber;
					// The stored name uses "Last, First" with no space before the comma. GetResult
					// writes this value as EpisodeName.
					dr["ResidentName"] = f.SearchContext.LastName + ", " + f.SearchContext.FirstName;
					dr["EpisodeID"] = f.SearchContext.EpisodeID;
				}
			}
			// The search box is cleared on every path, including when the limit message is shown.
			txtSearch.Text = "";
		}

		private void btnAdd_Click(object sender, System.EventArgs e) {

			// dr is null until a search finds a match, and again after each add, so Add cannot
			// insert the same staged row twice.
			if (dr == null) {

				MessageBox.Show("Please select an episode.");
				return;
			}
			// Nothing checks for duplicates, so the same episode can enter dt twice through two
			// separate searches.
			dt.Rows.Add(dr);
			dr = null;
			txtEpisode.Text = "";
			txtResName.Text = "";
			// The data source is cleared and then set again so the grid refreshes after the rows
			// change.
			dgEpisode.DataSource = null;
			dgEpisode.DataSource = dt;
		}

		private void txtSearch_KeyDown(object sender, KeyEventArgs e) {
			// Pressing Enter in the search box runs the same code as clicking Search.
			if (e.KeyCode == Keys.Return) {
				btnSearch.PerformClick();
			}
		}

		/// <summary>
		/// The column names must match the grid's column MappingNames set in Initialize and the row
		/// keys used in GetResult and SetResult.
		/// </summary>
		private void BuildDataGrid() {
			// The table name "Episodes" is the MappingName that the table style in Initialize
			// depends on.
			dt = new DataTable("Episodes");
			dt.Columns.Add("EpisodeNumber", typeof(string));
			dt.Columns.Add("ClientNumber", typeof(string));
			dt.Columns.Add("ResidentName", typeof(string));
			dt.Columns.Add("EpisodeID", typeof(int));
			// Binding here makes the empty table the grid's first data source.
			dgEpisode.DataSource = dt;
		}

        /// <summary>
        /// The Resident and Status boxes act as a pair, and only the handler of the box being
        /// ticked does any work. Unticking a box directly leaves the other one alone.
        /// </summary>
        private void chkResident_CheckedChanged(object sender, EventArgs e)
        {
            if (chkResident.Checked) {

                // Resident mode is the only path in the handlers that enables gpResident again
                // after status mode disables it.
                gpResident.Enabled = true;
                // Unticking Status fires its handler, which does nothing when the box is unticked,
                // so there is no loop back into this handler.
                chkStatus.Checked = false;
                gpStatus .Enabled= false;
                chkStatus.Checked = false;
                chkInHouse.Checked = false;
                chkHospital.Checked = false;
                chkLOA.Checked = false;
                chkDischarged.Checked = false;
                // Blanking the dates means GetResult writes empty DischargeBeginDate and
                // DischargeEndDate attributes in resident mode.
                dtpcBeginDate.Text = "";
                dtpcEndDate.Text = "";            
            
            }
        }

        /// <summary>
        /// Selecting by status ticks every status and sets the discharge range to the last six
        /// months, for example from 01/15 to 07/15. It also drops any residents already picked.
        /// </summary>
        private void chkStatus_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStatus.Checked)
            {

                // As in the Resident handler, unticking the other mode box fires its handler,
                // which returns without doing anything.
                chkResident.Checked = false;
                gpStatus.Enabled = true;
                chkStatus.Checked = true;
                chkInHouse.Checked = true;
                chkHospital.Checked = true;
                chkLOA.Checked = true;
                chkDischarged.Checked = true;
                DateTime today = DateTime.Now;
                // AddMonths clamps the day to the target month's length. A run on 08/31/2023 gives
                // 02/28/2023, and on 08/31/2024 gives 02/29/2024.
                dtpcBeginDate.Text =today.AddMonths(-6).ToString("MM/dd/yyyy");
                dtpcEndDate.Text = today.ToString("MM/dd/yyyy");
                gpResident.Enabled = false;
                // Clear removes the rows but keeps the columns, so rows added later still fit the
                // grid's table style.
                dt.Clear();
                // Unbinding leaves the grid empty. btnAdd_Click and SetResult bind it to dt again.
                dgEpisode.DataSource = null;
            
            }
        }

	}

}
