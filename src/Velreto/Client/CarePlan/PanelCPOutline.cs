/*
 * Shows one care-plan problem from a worksheet DataSet: its RTF text at the top, its goals in the
 * left list, and in the right list the approaches of the selected goal, or of every goal when Show
 * All is checked. LoadProblem must run first, because it stores the DataSet, image list and
 * problem ID that UpdateInfo and BuildApproach read later. Each row becomes a CtrlOutlineItem
 * stacked below the previous one by adding up heights. Item select and edit events come back into
 * cNew_OnSelect, ctlApproach_OnSelect and cNew_OnEdit, which update SelectedGoalSetID, rebuild the
 * approach list and raise this control's own events with the row's CPSetID. The add buttons are
 * disabled whenever the security check reports no access.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Velreto.Client.Common;


namespace Velreto.Client.CarePlan {
	public partial class PanelCPOutline : Velreto.Client.Common.CustomUserControl {

		/// <summary>
		/// Select handlers get this control as sender and a SelectEventArgs built from one row's
		/// CPSetID; edit handlers also get a point for placing an editor.
		/// </summary>
		public delegate void SelectHandler(object ControlField, SelectEventArgs SelectArgs);
		public delegate void EditHandler(object ControlField, EditEventArgs SelectArgs);

		#region Events
		/// <summary>
		/// OnSelectGoal and OnEditGoal carry the goal's CPSetID, while OnAddGoal carries no ID
		/// because the problem is already known here.
		/// </summary>
		public event SelectHandler OnSelectGoal;
		public event EventHandler OnAddGoal;
		public event EditHandler OnEditGoal;

		public event SelectHandler OnSelectApproach;
		/// <summary>
		/// Carries the selected goal's CPSetID, which is the parent for the new approach.
		/// </summary>
		public event SelectHandler OnAddApproach;
		public event EditHandler OnEditApproach;

		/// <summary>
		/// Carries CPProblemSetID and btnEdit's location, which is relative to pnlTitle.
		/// </summary>
		public event EditHandler OnEditProblem;
		#endregion Events

		#region Variables
		private Boolean bReadOnly;
		/// <summary>
		/// Stays null until LoadProblem receives a non-null DataSet; BuildApproach checks for null
		/// but UpdateInfo does not, so UpdateInfo needs an earlier successful LoadProblem.
		/// </summary>
		private DataSet dsWorksheet;
		private Int32 CPProblemSetID;
		/// <summary>
		/// Zero means no goal is selected, and then BuildApproach shows nothing unless Show All is
		/// checked.
		/// </summary>
		public Int32 SelectedGoalSetID;
		private ImageList imgs;
		#endregion Variables

		#region Constructor
		public PanelCPOutline() {
			InitializeComponent();
		}
		#endregion Constructor

		#region Methods
		public void SetReadOnly(bool bReadOnly) {
			this.bReadOnly = bReadOnly;
		}


		/// <summary>
		/// TypeID 2 refreshes the goal list and 3 the approach list, matching the type codes passed
		/// to CtrlOutlineItem.Initialize. For goals, bAdd rebuilds every goal row, while an update
		/// only changes the existing row's text and status.
		/// </summary>
		public void UpdateInfo(Int32 CPSetID, Int32 TypeID, bool bAdd) {
			Cursor.Current = Cursors.WaitCursor;
				if (TypeID == 2) {
					if (bAdd) {
						// Uses the same filter and CreateDate order as LoadProblem, so rows keep
						// their positions.
						DataView dvGoal = new DataView(dsWorksheet.Tables["CPGoal"], "Version = 9999 AND CPParentID = " + CPProblemSetID.ToString(), "CreateDate", DataViewRowState.CurrentRows);
						CtrlOutlineItem ctlGoalSelect = null;

						Boolean bFirst = true;
						Int32 y = 0;

						this.pnlGoal.SuspendLayout();
						this.pnlGoal.Controls.Clear();
						foreach (DataRowView dr in dvGoal) {
							CtrlOutlineItem ctlGoal = new CtrlOutlineItem();
							// DescriptionRTF holds Base64 text; the decoded bytes are read as
							// ASCII to get the RTF string.
							ctlGoal.Initialize(imgs, (Int32)dr["CPSetID"], System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(dr["DescriptionRTF"].ToString())), 2, (Int32)dr["xCPStatusID"], bFirst);
							if (CPSetID == (Int32)dr["CPSetID"]) {
								ctlGoalSelect = ctlGoal;
							}
							this.pnlGoal.Controls.Add(ctlGoal);
							ctlGoal.Parent = this.pnlGoal;
							// Rows stack from the running y: with heights 40 and 40, they land at
							// y 0, 40 and 80.
							ctlGoal.Location = new Point(0, y);
							ctlGoal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
							ctlGoal.Width = this.pnlGoal.Width;
							y += ctlGoal.Height;

							ctlGoal.OnEdit += new CtrlOutlineItem.EditHandler(cNew_OnEdit);
							ctlGoal.OnSelect += new CtrlOutlineItem.SelectHandler(cNew_OnSelect);
						}
						this.pnlGoal.ResumeLayout(false);
						this.pnlGoal.PerformLayout();

						// Selecting the matched goal rebuilds approaches and raises OnSelectGoal
						// only if its ID differs from SelectedGoalSetID; with no match the
						// selection is cleared and the approach list rebuilt.
						if (ctlGoalSelect != null) {
							cNew_OnSelect(ctlGoalSelect, new EventArgs());
						} else {
							this.SelectedGoalSetID = 0;
							BuildApproach();
						}
					} else {
					
					//Find the Control with the CPSetID and update it
					CtrlOutlineItem ctlGoalSelect = null;

					DataRow[] drGoal = dsWorksheet.Tables["CPGoal"].Select("CPSetID=" + CPSetID.ToString() + " AND Version=9999");

					if (drGoal.GetLength(0) > 0) {
						//Foreach Goal Control
						Boolean bFound = false;
						int y = 0;
						this.pnlGoal.SuspendLayout();
						// The cast assumes pnlGoal holds only CtrlOutlineItem children. Rows after
						// the edited one are moved to the running y, so they follow its current
						// height: if rows 40 and 60 high come first, the next row goes to y 100.
						foreach (CtrlOutlineItem ctlGoal in this.pnlGoal.Controls) {
							if (ctlGoal.CPSetID == CPSetID) {
								ctlGoal.SetText(System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(drGoal[0]["DescriptionRTF"].ToString())));
								ctlGoal.SetStatus(imgs, (Int32)drGoal[0]["xCPStatusID"]);
								ctlGoalSelect = ctlGoal;
								bFound = true;
							} else {
								if (bFound) {
									ctlGoal.Location = new Point(0, y);
									ctlGoal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
									ctlGoal.Width = this.pnlGoal.Width;
								}
							}
							y += ctlGoal.Height;
						}
						this.pnlGoal.ResumeLayout(false);
						this.pnlGoal.PerformLayout();
						if (ctlGoalSelect != null) {
							cNew_OnSelect(ctlGoalSelect, new EventArgs());
						}
					}
				}
			} else if (TypeID == 3) {
					// Rebuilds from the current goal selection, then scrolls the approach with
					// CPSetID into view if it is listed.
					BuildApproach();

					//We know the select goal already
					foreach (CtrlOutlineItem ctlApp in this.pnlApproach.Controls) {
						if (ctlApp.CPSetID == CPSetID) {
							this.pnlApproach.ScrollControlIntoView(ctlApp);
							break;
						}
					}
				}
				Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Clears and disables everything first. A null DataSet returns here with no access check,
		/// and a problem ID of zero or less leaves the lists empty and keeps the old
		/// CPProblemSetID.
		/// </summary>
		public void LoadProblem(Int32 CPProblemSetID, Int32 SelectedGoalSetID, DataSet dsWorksheet, ImageList imgs) {
			rtfProblem.Text = "";
			// If the box was checked, this raises CheckedChanged, which runs BuildApproach before
			// the lists are cleared.
			chkShowAll.Checked = false;
			this.pnlGoal.Controls.Clear();
			this.pnlApproach.Controls.Clear();

			this.SelectedGoalSetID = SelectedGoalSetID;
			this.imgs = imgs;

			btnAddGoal.Enabled = false;
			btnAddApproach.Enabled = false;
			this.btnEdit.Enabled = false;

			if (dsWorksheet == null) {
				return;
			}
			this.dsWorksheet = dsWorksheet;

			if (CPProblemSetID > 0) {
				Cursor.Current = Cursors.WaitCursor;
				this.btnEdit.Enabled = true;
				btnAddGoal.Enabled = true;
				this.CPProblemSetID = CPProblemSetID;
				//Load Problem

				DataRow[] drProblem = dsWorksheet.Tables["CPProblem"].Select("CPSetID = " + CPProblemSetID.ToString() + " AND Version=9999", "", DataViewRowState.CurrentRows);
				if (drProblem.GetLength(0) > 0) {
					// Assigning to Rtf rather than Text makes the box render the decoded RTF
					// markup.
					this.rtfProblem.Rtf = System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(drProblem[0]["DescriptionRTF"].ToString()));
				}


				//Find CPGoals
				DataView dvGoal = new DataView(dsWorksheet.Tables["CPGoal"], "Version = 9999 AND CPParentID = " + CPProblemSetID.ToString(), "CreateDate", DataViewRowState.CurrentRows);
				CtrlOutlineItem ctlGoalSelect = null;

				Boolean bFirst = true;
				Int32 y = 0;

				pnlGoal.SuspendLayout();

				foreach (DataRowView dr in dvGoal) {
					CtrlOutlineItem ctlGoal = new CtrlOutlineItem();
					ctlGoal.Initialize(imgs, (Int32)dr["CPSetID"], System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(dr["DescriptionRTF"].ToString().Trim())),
										2, (Int32)dr["xCPStatusID"], bFirst);
					if (SelectedGoalSetID == (Int32)dr["CPSetID"]) {
						ctlGoalSelect = ctlGoal;
					}
					this.pnlGoal.Controls.Add(ctlGoal);
					ctlGoal.Parent = this.pnlGoal;
					ctlGoal.Location = new Point(0, y);
					ctlGoal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
					ctlGoal.Width = this.pnlGoal.Width;
					y += ctlGoal.Height;

					ctlGoal.OnEdit += new CtrlOutlineItem.EditHandler(cNew_OnEdit);
					ctlGoal.OnSelect += new CtrlOutlineItem.SelectHandler(cNew_OnSelect);
				}

				pnlGoal.ResumeLayout(false);
				pnlGoal.PerformLayout();

				// SelectItem is called directly instead of going through cNew_OnSelect, so loading
				// does not raise OnSelectGoal.
				if (ctlGoalSelect != null) {
					btnAddApproach.Enabled = true;
					ctlGoalSelect.SelectItem(true);
					this.pnlGoal.ScrollControlIntoView(ctlGoalSelect);
				} else {
					this.SelectedGoalSetID = 0;
				}
				Cursor.Current = Cursors.Default;

				BuildApproach();
			}

			//Use state to fix the add button or not
			SecurityContext csSecurityContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			ClientContext csClientContext = (ClientContext)Cache.GetCacheObject("ClientContext");
			if (csSecurityContext.CheckAccess("Careplan Worksheet", "Action Add", csClientContext.EpisodeID, false) == (int)AccessLevel.NO_ACCESS) {
				//Disable
				btnAddApproach.Enabled = false;
				btnAddGoal.Enabled = false;
			}
		}

		/// <summary>
		/// Builds a comma list of parent IDs. With Show All and goals 12 and 15, "12,15," is
		/// trimmed to "IN (12,15)"; with goal 7 selected it is "IN (7)"; an empty list adds no
		/// rows.
		/// </summary>
		private void BuildApproach() {
			Cursor.Current = Cursors.WaitCursor;
			this.pnlApproach.Controls.Clear();			
			pnlApproach.SuspendLayout();

			Boolean bFirst = true;
			Int32 y = 0;
			StringBuilder sbParent = new StringBuilder();

			//Add Approaches
			if (chkShowAll.Checked == true && dsWorksheet != null) {
				DataView dvGoal = new DataView(dsWorksheet.Tables["CPGoal"], "Version=9999 AND CPParentID=" + CPProblemSetID.ToString(), "CreateDate", DataViewRowState.CurrentRows);
				foreach (DataRowView dr in dvGoal) {
					sbParent.Append(Convert.ToString(dr["CPSetID"]) + ",");
				}
			} else if (SelectedGoalSetID > 0) {
				sbParent.Append(SelectedGoalSetID.ToString());
			}

			if (sbParent.Length > 0 && dsWorksheet != null) {
				DataView dvAp = new DataView(dsWorksheet.Tables["CPApproach"], "Version = 9999 AND CPParentID IN (" + sbParent.ToString().TrimEnd(',') + ")", "CreateDate", DataViewRowState.CurrentRows);
				foreach (DataRowView dr in dvAp) {
					CtrlOutlineItem ctlGoal = new CtrlOutlineItem();
					ctlGoal.Initialize(imgs, (Int32)dr["CPSetID"], System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(dr["DescriptionRTF"].ToString().Trim())),
										3, (Int32)dr["xCPStatusID"], bFirst);
					this.pnlApproach.Controls.Add(ctlGoal);
					ctlGoal.Parent = this.pnlApproach;
					ctlGoal.Location = new Point(0, y);
					ctlGoal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
					ctlGoal.Width = this.pnlApproach.Width;
					y += ctlGoal.Height;

					ctlGoal.OnEdit += new CtrlOutlineItem.EditHandler(cNew_OnEdit);
					// Approach rows route selection to ctlApproach_OnSelect, so clicking them
					// never changes the selected goal.
					ctlGoal.OnSelect += new CtrlOutlineItem.SelectHandler(ctlApproach_OnSelect);
				}
			}

			pnlApproach.ResumeLayout(false);
			pnlApproach.PerformLayout();

			Cursor.Current = Cursors.Default;
		}

		void ctlApproach_OnSelect(object ControlField, EventArgs SelectArgs) {
			this.pnlApproach.ScrollControlIntoView((CtrlOutlineItem)ControlField);
			if (this.OnSelectApproach != null) {
				this.OnSelectApproach(this, new SelectEventArgs(((CtrlOutlineItem)ControlField).CPSetID));
			}
		}

		/// <summary>
		/// Work happens only when a different goal is picked: only the clicked row is marked
		/// selected, then the ID is stored, OnSelectGoal raised and approaches rebuilt. The access
		/// check below runs every time and can disable the add buttons again.
		/// </summary>
		void cNew_OnSelect(object ControlField, EventArgs SelectArgs) {
			if (SelectedGoalSetID != ((CtrlOutlineItem)ControlField).CPSetID) {
				foreach (CtrlOutlineItem ctl in this.pnlGoal.Controls) {
					ctl.SelectItem(ctl.Equals(ControlField));
				}
				SelectedGoalSetID = ((CtrlOutlineItem)ControlField).CPSetID;
				this.pnlGoal.ScrollControlIntoView((CtrlOutlineItem)ControlField);

				if (this.OnSelectGoal != null) {
					this.OnSelectGoal(this, new SelectEventArgs(SelectedGoalSetID));
				}
				btnAddApproach.Enabled = true;
				BuildApproach();
			}

			//Use state to fix the add button or not
			SecurityContext csSecurityContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			ClientContext csClientContext = (ClientContext)Cache.GetCacheObject("ClientContext");
			if (csSecurityContext.CheckAccess("Careplan Worksheet", "Action Add", csClientContext.EpisodeID, false) == (int)AccessLevel.NO_ACCESS) {
				//Disable
				btnAddApproach.Enabled = false;
				btnAddGoal.Enabled = false;
			}
		}

		/// <summary>
		/// The point is the item's right edge and top, offset by its list panel and the table plus
		/// 26 pixels: a goal at (0,40) with width 281, pnlGoal at (0,33) and table Y 82 gives
		/// (281,181).
		/// </summary>
		void cNew_OnEdit(object ControlField, EventArgs EditArgs) {
			//Find the Location of the Control containing the button clicked - X and the Y Coordinates

			CtrlOutlineItem c = (CtrlOutlineItem)ControlField;
			if (c.Type == 2) {
				Point EditPoint = new Point(pnlGoal.Location.X + c.Location.X + c.Width, this.tableLayoutPanel1.Location.Y + pnlGoal.Location.Y + c.Location.Y + 26);
				// Selecting first loads this goal's approaches before OnEditGoal is raised.
				cNew_OnSelect(ControlField, EditArgs);// Loads the approach for the CPGoal
				if (this.OnEditGoal != null) {
					this.OnEditGoal(this, new EditEventArgs(c.CPSetID, EditPoint));
				}

			} else if (c.Type == 3) {
				Point EditPoint = new Point(pnlApproach.Location.X + c.Location.X + c.Width, this.tableLayoutPanel1.Location.Y + pnlApproach.Location.Y + c.Location.Y + 26);
				if (this.OnEditApproach != null) {
					this.OnEditApproach(this, new EditEventArgs(c.CPSetID, EditPoint));
				}
			}
		}

		#endregion Methods

		#region Events Handling
		private void chkShowAll_CheckedChanged(object sender, EventArgs e) {
			BuildApproach();
		}

		private void btnAddGoal_Click(object sender, EventArgs e) {
			if (this.OnAddGoal != null) {
				this.OnAddGoal(this, new EventArgs());
			}
		}

		private void btnAddApproach_Click(object sender, EventArgs e) {
			// Nothing is raised until a goal is selected, even if the button is enabled.
			if (this.SelectedGoalSetID > 0) {
				if (this.OnAddApproach != null) {
					this.OnAddApproach(this, new SelectEventArgs(this.SelectedGoalSetID));
				}
			}
		}

		private void btnEdit_Click(object sender, EventArgs e) {
			if (this.OnEditProblem != null) {
				this.OnEditProblem(this, new EditEventArgs(this.CPProblemSetID, this.btnEdit.Location));
			}
		}
		#endregion Events Handling
	}
}
