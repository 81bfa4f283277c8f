/*
 * A Windows Forms panel that shows and edits four behavior ratings, 23 to 26, each held as one
 * value in a single-choice checkbox list. Initialize checks access, loads one PRI row from the
 * server into a dataset, fills the option lists and shows the stored values read-only. Edit
 * unlocks the lists. Save copies the checked values back into that row and sends the dataset to
 * the server. Cancel reloads the lists from the dataset. The dataset, the edit flag and the
 * read-only override are shared by these steps, so Initialize must succeed before any button is
 * used.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data;

using Velreto.Server;
using Velreto.Client.Common;

namespace Velreto.Client.PRI
{
	/// <summary>
	/// The four lists map to the columns IV23 to IV26 of row 0 of the PRI table. Load, save and
	/// cancel all go through that one row.
	/// </summary>
	public class PanelBehavior : CustomUserControl, iPRISetup
	{
//////////////////////////////////////////////////////////////////////////////////////
// Controls 
		private GroupBox grpVerbal;
		private CheckBoxList cblIV23;
		private System.Windows.Forms.Label label35;
		private GroupBox grpAggress;
		private CheckBoxList cblIV24;
		private System.Windows.Forms.Label label36;
		private GroupBox grpDisrup;
		private CheckBoxList cblIV25;
		private System.Windows.Forms.Label label37;
		private GroupBox grpHall;
		private CheckBoxList cblIV26;
		private System.Windows.Forms.Label label38;
		private VelretoButton btnEdit;
		private VelretoButton btnSave;
		private VelretoButton btnCancel;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Starts empty and is replaced by the result of GetPRIBeh in Initialize. SetUpPanel and
		/// the Save handler both index its PRI table, so they depend on that load.
		/// </summary>
		private System.Data.DataSet dsPRIBeh = new DataSet();
		/// <summary>
		/// The same server object loads the ratings in Initialize and sends them back in the Save
		/// handler.
		/// </summary>
		private Velreto.Server.PRI objPRI = new Velreto.Server.PRI();

		/// <summary>
		/// Set from the Initialize argument. The load itself uses that argument directly.
		/// </summary>
		private int PRIID;
		private bool DataChanged = false;
		/// <summary>
		/// Read by MakeReadOnly after the panel security has run, so a true value keeps Edit
		/// disabled whatever the security rules allow.
		/// </summary>
		private bool AlwaysReadOnly = false;
		/// <summary>
		/// Has no text. It only takes focus when edit mode starts.
		/// </summary>
		private Label lblTarget;

		#region Constructor
		public PanelBehavior()
		{
			// The option lists are still empty after this. Initialize fills them.
			InitializeComponent();
		}
		#endregion

		#region "Dispose"
		/// <summary>
		/// Releases the designer component container, if one was created, before the base control
		/// cleans up.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region "Designed Generated Code"
		/// <summary>
		/// The four rating group boxes are stacked at x 120 with an 8-pixel gap. For example, 32
		/// plus 240 gives 272, plus 8 puts the next box at 280. The last box ends at 808 plus 152,
		/// which is 960, and the Save and Cancel buttons sit just below at 966. Each list starts
		/// single-choice with a LabelSize of 3, which Initialize later sets to 2.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelBehavior));
            this.grpVerbal = new System.Windows.Forms.GroupBox();
            this.cblIV23 = new Velreto.Client.Common.CheckBoxList();
            this.label35 = new System.Windows.Forms.Label();
            this.grpAggress = new System.Windows.Forms.GroupBox();
            this.cblIV24 = new Velreto.Client.Common.CheckBoxList();
            this.label36 = new System.Windows.Forms.Label();
            this.grpDisrup = new System.Windows.Forms.GroupBox();
            this.cblIV25 = new Velreto.Client.Common.CheckBoxList();
            this.label37 = new System.Windows.Forms.Label();
            this.grpHall = new System.Windows.Forms.GroupBox();
            this.cblIV26 = new Velreto.Client.Common.CheckBoxList();
            this.label38 = new System.Windows.Forms.Label();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.lblTarget = new System.Windows.Forms.Label();
            this.grpVerbal.SuspendLayout();
            this.grpAggress.SuspendLayout();
            this.grpDisrup.SuspendLayout();
            this.grpHall.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpVerbal
            // 
            this.grpVerbal.Controls.Add(this.cblIV23);
            this.grpVerbal.Controls.Add(this.label35);
            this.grpVerbal.Location = new System.Drawing.Point(120, 32);
            this.grpVerbal.Name = "grpVerbal";
            this.grpVerbal.Size = new System.Drawing.Size(528, 240);
            this.grpVerbal.TabIndex = 1;
            this.grpVerbal.TabStop = false;
            this.grpVerbal.Text = "23. Verbal Disruption";
            // 
            // cblIV23
            // 
            this.cblIV23.AccessibleName = "IV23";
            this.cblIV23.AutoScroll = true;
            this.cblIV23.BackColor = System.Drawing.SystemColors.Window;
            this.cblIV23.EnableInside = true;
            this.cblIV23.HasChanged = false;
            this.cblIV23.LabelSize = 3;
            this.cblIV23.ListType = Velreto.Client.Common.CheckBoxListType.Exclusive;
            this.cblIV23.Location = new System.Drawing.Point(8, 32);
            this.cblIV23.Name = "cblIV23";
            this.cblIV23.Size = new System.Drawing.Size(512, 200);
            this.cblIV23.TabIndex = 3;
            // 
            // label35
            // 
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(8, 16);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(240, 16);
            this.label35.TabIndex = 2;
            this.label35.Text = "By yelling, baiting, threatening, etc.";
            // 
            // grpAggress
            // 
            this.grpAggress.Controls.Add(this.cblIV24);
            this.grpAggress.Controls.Add(this.label36);
            this.grpAggress.Location = new System.Drawing.Point(120, 280);
            this.grpAggress.Name = "grpAggress";
            this.grpAggress.Size = new System.Drawing.Size(528, 280);
            this.grpAggress.TabIndex = 2;
            this.grpAggress.TabStop = false;
            this.grpAggress.Text = "24. Physical Aggression";
            // 
            // cblIV24
            // 
            this.cblIV24.AccessibleName = "IV24";
            this.cblIV24.AutoScroll = true;
            this.cblIV24.BackColor = System.Drawing.SystemColors.Window;
            this.cblIV24.EnableInside = true;
            this.cblIV24.HasChanged = false;
            this.cblIV24.LabelSize = 3;
            this.cblIV24.ListType = Velreto.Client.Common.CheckBoxListType.Exclusive;
            this.cblIV24.Location = new System.Drawing.Point(8, 48);
            this.cblIV24.Name = "cblIV24";
            this.cblIV24.Size = new System.Drawing.Size(512, 224);
            this.cblIV24.TabIndex = 4;
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(8, 16);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(480, 32);
            this.label36.TabIndex = 2;
            this.label36.Text = "Assaultive or combative to self or others with intent for injury. (For example hi" +
                "ts self, throws objects, punches, dangerous maneuvers with wheelchair).";
            // 
            // grpDisrup
            // 
            this.grpDisrup.Controls.Add(this.cblIV25);
            this.grpDisrup.Controls.Add(this.label37);
            this.grpDisrup.Location = new System.Drawing.Point(120, 568);
            this.grpDisrup.Name = "grpDisrup";
            this.grpDisrup.Size = new System.Drawing.Size(528, 232);
            this.grpDisrup.TabIndex = 3;
            this.grpDisrup.TabStop = false;
            this.grpDisrup.Text = "25. Disruptive, Infantile or Socially Inappropriate Behavior";
            // 
            // cblIV25
            // 
            this.cblIV25.AccessibleName = "IV25";
            this.cblIV25.AutoScroll = true;
            this.cblIV25.BackColor = System.Drawing.SystemColors.Window;
            this.cblIV25.EnableInside = true;
            this.cblIV25.HasChanged = false;
            this.cblIV25.LabelSize = 3;
            this.cblIV25.ListType = Velreto.Client.Common.CheckBoxListType.Exclusive;
            this.cblIV25.Location = new System.Drawing.Point(8, 64);
            this.cblIV25.Name = "cblIV25";
            this.cblIV25.Size = new System.Drawing.Size(512, 160);
            this.cblIV25.TabIndex = 4;
            // 
            // label37
            // 
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(8, 16);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(480, 48);
            this.label37.TabIndex = 2;
            this.label37.Text = resources.GetString("label37.Text");
            // 
            // grpHall
            // 
            this.grpHall.Controls.Add(this.cblIV26);
            this.grpHall.Controls.Add(this.label38);
            this.grpHall.Location = new System.Drawing.Point(120, 808);
            this.grpHall.Name = "grpHall";
            this.grpHall.Size = new System.Drawing.Size(528, 152);
            this.grpHall.TabIndex = 4;
            this.grpHall.TabStop = false;
            this.grpHall.Text = "26. Hallucinations";
            // 
            // cblIV26
            // 
            this.cblIV26.AccessibleName = "IV26";
            this.cblIV26.AutoScroll = true;
            this.cblIV26.BackColor = System.Drawing.SystemColors.Window;
            this.cblIV26.EnableInside = true;
            this.cblIV26.HasChanged = false;
            this.cblIV26.LabelSize = 3;
            this.cblIV26.ListType = Velreto.Client.Common.CheckBoxListType.Exclusive;
            this.cblIV26.Location = new System.Drawing.Point(8, 48);
            this.cblIV26.Name = "cblIV26";
            this.cblIV26.Size = new System.Drawing.Size(512, 96);
            this.cblIV26.TabIndex = 4;
            // 
            // label38
            // 
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.Location = new System.Drawing.Point(8, 16);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(480, 32);
            this.label38.TabIndex = 2;
            this.label38.Text = "Experienced at least once per week during the past four weeks. Visual, auditory o" +
                "r tactile perceptions that have no basis in external reality.";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(482, 966);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(568, 966);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleName = "Edit Button";
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_24";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(8, 8);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
            this.btnEdit.Size = new System.Drawing.Size(80, 32);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnAdmEdit_Click);
            // 
            // lblTarget
            // 
            this.lblTarget.Location = new System.Drawing.Point(94, 0);
            this.lblTarget.Name = "lblTarget";
            this.lblTarget.Size = new System.Drawing.Size(100, 23);
            this.lblTarget.TabIndex = 40;
            // 
            // PanelBehavior
            // 
            this.AccessibleName = "PRI Panel Behaviors";
            this.Controls.Add(this.lblTarget);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.grpVerbal);
            this.Controls.Add(this.grpAggress);
            this.Controls.Add(this.grpHall);
            this.Controls.Add(this.grpDisrup);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PanelBehavior";
            this.Size = new System.Drawing.Size(755, 1016);
            this.grpVerbal.ResumeLayout(false);
            this.grpAggress.ResumeLayout(false);
            this.grpDisrup.ResumeLayout(false);
            this.grpHall.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region "Initialize"
		/// <summary>
		/// The panel starts read-only. Edit mode is entered only through the Edit button.
		/// </summary>
		public bool Initialize(int PRIID, bool AlwaysReadOnly)
		{
			// A level above 2 from the access check hides the whole panel. Returning false tells
			// the caller the panel was not set up.
			if(((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("PRI Behaviors","",((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE)
			{
				Visible = false;
				// The access check runs before any field is set, so a hidden panel keeps whatever
				// ID and dataset it had before.
				return false;
			}


			// The qualifier is needed because the parameters have the same names as the fields.
			this.AlwaysReadOnly = AlwaysReadOnly;
			this.PRIID = PRIID;

			// Later steps read this dataset, including Cancel, which restores from it. It is
			// reloaded on every Initialize call, but the option lists below are not.
			dsPRIBeh = objPRI.GetPRIBeh(PRIID, ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// The lists are filled only once, so calling Initialize again on the same panel does
			// not add duplicate options. Each rating takes one value, so checking one unchecks
			// the others.
			if(cblIV23.Count == 0)
			{
				// Overrides the LabelSize of 3 set in InitializeComponent.
				cblIV23.ListType = CheckBoxListType.Exclusive;
				cblIV23.LabelSize = 2;
				// Each scored option has a value of "1" to "5". Rows passed true with an empty
				// value hold the wrapped text of the option above them. Only valued rows are
				// matched by SetChecked and returned by GetChecked.
				cblIV23.AddItem("None during the past four weeks. (May have verbal outbursts which are not disruptive.)", false, false, "1", "1");
				cblIV23.AddItem("Verbal disruption one to three times during the past four weeks.", false, false, "2", "2");
				cblIV23.AddItem("Short-lived disruption at least once per week during the past four weeks or predictable", false, false, "3", "3");
				cblIV23.AddItem("disruption regardless of frequency (for example, during specific care routines, such", true, false, "", " ");
				cblIV23.AddItem("as bathing).", true, false, "", " ");
				cblIV23.AddItem("Unpredictable, recurring verbal disruption at least once per week for no foretold", false, false, "4", "4");
				cblIV23.AddItem("reason.", true, false, "", " ");
				cblIV23.AddItem("Patient at level #4 above, but does not fulfill the active treatment and psychiatric", false, false, "5", "5");
				cblIV23.AddItem("assessment qualifiers (in the instructions).", true, false, "", " ");

				// All four lists are filled inside the one test on the first list, so they depend
				// on that list being empty on the first call.
				cblIV24.ListType = CheckBoxListType.Exclusive;
				cblIV24.LabelSize = 2;
				cblIV24.AddItem("None during the past four weeks.", false, false, "1", "1");
				cblIV24.AddItem("Unpredictable aggression during the past four weeks (whether mild or extreme), but not", false, false, "2", "2");
				cblIV24.AddItem("at least once per week.", true, false, "", " ");
				cblIV24.AddItem("Predictable aggression during specific care routines or as a reaction to normal stimuli", false, false, "3", "3");
				cblIV24.AddItem("(for example, bumped into), regardless of frequency. May strike or fight.", true, false, "", " ");
				cblIV24.AddItem("Unpredictable, recurring aggression at least once per week during the past four weeks", false, false, "4", "4");
				cblIV24.AddItem("for no apparent or foretold reason (that is, not just during specific care routine", true, false, "", " ");
				cblIV24.AddItem("or as a reaction to normal stimuli).", true, false, "", " ");
				cblIV24.AddItem("Patient is at level #4 above, but does not fulfill the active treatment and psychiatric", false, false, "5", "5");
				cblIV24.AddItem("assessment qualifiers (in the instructions).", true, false, "", " ");

				// Four rows carry the values "1" to "4", and the fifth valued row wraps onto one
				// extra text row.
				cblIV25.ListType = CheckBoxListType.Exclusive;
				cblIV25.LabelSize = 2;
				cblIV25.AddItem("No infantile or socially inappropriate behavior, whether or not disruptive, during the past", false, false, "1", "1");
				cblIV25.AddItem("four weeks.", true, false, "", " ");
				cblIV25.AddItem("Displays this behavior, but is not disruptive to others (for example, rocking in place).", false, false, "2", "2");
				cblIV25.AddItem("Disruptive behavior during the past four weeks, but not at least once per week.", false, false, "3", "3");
				cblIV25.AddItem("Disruptive behavior at least once per week during the past four weeks.", false, false, "4", "4");
				cblIV25.AddItem("Patient is at level #4 above, but does not fulfill the active treatment and psychiatric", false, false, "5", "5");
				cblIV25.AddItem("assessment qualifiers (in instructions).", true, false, "", " ");

				cblIV26.ListType = CheckBoxListType.Exclusive;
				cblIV26.LabelSize = 2;
				// This rating has only the values "1" to "3".
				cblIV26.AddItem("Yes", false, false, "1", "1");
				cblIV26.AddItem("No", false, false, "2", "2");
				cblIV26.AddItem("Yes, but does not fulfill the active treatment and psychiatric assessment qualifiers", false, false, "3", "3");
				cblIV26.AddItem("(in the instructions).", true, false, "", " ");
			}

			// The stored values are placed first. MakeReadOnly then locks the lists and clears the
			// edit flag.
			SetUpPanel();
			MakeReadOnly();

			return true;
		}

		/// <summary>
		/// This is true from the moment Edit is pressed until Save or Cancel. It does not mean a
		/// selection was actually altered.
		/// </summary>
		public bool GetDataChanged()
		{
			return DataChanged;
		}
		#endregion

		#region "MakeReadOnly / Write"
		/// <summary>
		/// Edit is enabled before the panel security runs, so the security rules can still disable
		/// it. AlwaysReadOnly is checked afterwards and wins over both.
		/// </summary>
		private void MakeReadOnly()
        {
            btnEdit.Enabled = true;

            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "PRI Behaviors");

			if(AlwaysReadOnly)
			{
				btnEdit.Enabled = false;
			}

            // The lists are locked after the panel security runs, so read-only mode holds whatever
            // the security rules set.
            cblIV23.EnableInside = false;
            cblIV24.EnableInside = false;
            cblIV25.EnableInside = false;
            cblIV26.EnableInside = false;
			// With these off, Edit is the only way out of read-only mode.
			btnSave.Enabled = false;
			btnCancel.Enabled = false;


			// Leaving edit mode clears the flag whether or not anything was saved.
			DataChanged = false;
		}

		/// <summary>
		/// The controls are enabled before the panel security runs, so the security rules can still
		/// restrict them.
		/// </summary>
		private void MakeWrite()
		{
            cblIV23.EnableInside = true;
            cblIV24.EnableInside = true;
            cblIV25.EnableInside = true;
            cblIV26.EnableInside = true;
			btnSave.Enabled = true;
			btnCancel.Enabled = true;

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "PRI Behaviors");

			// Disabled after the panel security runs, so the rules cannot turn Edit back on during
			// editing.
			btnEdit.Enabled = false;
			// GetDataChanged reports this value to callers until Save or Cancel ends edit mode.
			DataChanged = true;

            // Focus moves to a neutral label because the Edit button, which had focus, has just
            // been disabled.
            lblTarget.Focus();
		}
		#endregion

		#region "SetUpPanel"
		/// <summary>
		/// This needs the PRI table to have at least one row. Rows[0] throws on an empty table. The
		/// same method reloads the stored values when the user cancels.
		/// </summary>
		private void SetUpPanel()
		{
			DataRow priRow;

			priRow = dsPRIBeh.Tables["PRI"].Rows[0];

			// Selections left over from editing are cleared either way. An empty or DBNull value
			// means no rating is stored, so every possible value is left unchecked.
			if(priRow["IV23"].ToString().Length != 0)
			{
				// The old selection is cleared before the stored one is checked. For example, if
				// "2" is left from editing and the stored value is "4", only "4" stays checked.
				cblIV23.ClearChecked();
				cblIV23.SetChecked(priRow["IV23"].ToString(), true);
			}
			else
			{
				// The loop covers the values "1" to "5", which are all the values this list holds.
				for (int i = 1; i <= 5; i++)
				{
					cblIV23.SetChecked(i.ToString(), false);
				}
			}

			// Works the same way as IV23. An empty field unchecks the values "1" to "5".
			if(priRow["IV24"].ToString().Length != 0)
			{
				cblIV24.ClearChecked();
				cblIV24.SetChecked(priRow["IV24"].ToString(), true);
			}
			else
			{
				for (int i = 1; i <= 5; i++)
				{
					cblIV24.SetChecked(i.ToString(), false);
				}
			}

			// Works the same way for IV25.
			if(priRow["IV25"].ToString().Length != 0)
			{
				cblIV25.ClearChecked();
				cblIV25.SetChecked(priRow["IV25"].ToString(), true);
			}
			else
			{
				for (int i = 1; i <= 5; i++)
				{
					cblIV25.SetChecked(i.ToString(), false);
				}
			}

			// Works the same way for IV26.
			if(priRow["IV26"].ToString().Length != 0)
			{
				cblIV26.ClearChecked();
				cblIV26.SetChecked(priRow["IV26"].ToString(), true);
			}
			else
			{
				// For an unanswered rating, every value from 1 to 5 is unchecked.
				for (int i = 1; i <= 5; i++)
				{
					cblIV26.SetChecked(i.ToString(), false);
				}
			}
		}
		#endregion

		#region "Edit / Save / Cancel Click"
		private void btnAdmEdit_Click(object sender, System.EventArgs e)
		{
			// The current selections stay as they are. Only the enabled state and the edit flag
			// change.
			MakeWrite();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			DataRow priRow;

			// Update the dataview record.
			priRow = dsPRIBeh.Tables["PRI"].Rows[0];
			// The four column writes are held as one edit and committed together by EndEdit.
			priRow.BeginEdit();

            // Only the first checked value is stored for each rating. If nothing is checked,
            // DBNull is written so the rating becomes unanswered.
            ArrayList values = cblIV23.GetChecked();
            // For example, if "4" is checked, GetChecked gives a list of one item and the column
            // gets "4". The wrapped text rows have no value, so they never appear here.
            if (values.Count > 0) priRow["IV23"] = values[0];
            else priRow["IV23"] = DBNull.Value;
            // The same variable is then assigned the next list's result.
            values.Clear();

            // Written the same way for IV24.
            values = cblIV24.GetChecked();
            if (values.Count > 0) priRow["IV24"] = values[0];
            else priRow["IV24"] = DBNull.Value;
            values.Clear();

            // Written the same way for IV25.
            values = cblIV25.GetChecked();
            if (values.Count > 0) priRow["IV25"] = values[0];
            else priRow["IV25"] = DBNull.Value;
            values.Clear();

            // Written the same way for IV26.
            values = cblIV26.GetChecked();
            if (values.Count > 0) priRow["IV26"] = values[0];
            else priRow["IV26"] = DBNull.Value;
            values.Clear();

			// The server is called only when the dataset has changes, so saving with no edits does
			// not call the server. The dataset keeps the values written here, so a later Cancel
			// restores these saved values.
			priRow.EndEdit();

			// Save only if something changed.
			if (dsPRIBeh.HasChanges() == true) 
				objPRI.SetPRIBeh(dsPRIBeh, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// The panel goes back to read-only even when there was nothing to send.
			MakeReadOnly();
		}
		/// <summary>
		/// Cancel is enabled only in edit mode, so this runs only while editing.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// On No, the panel stays in edit mode with the selections untouched.
			if (MessageBox.Show("Are you sure you want to discard your changes?","Discharge Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				// Panel values come from the dataset as last loaded or saved, not from the server
				// again.
				SetUpPanel();
				// Clears the edit flag and re-applies the read-only state, just as a successful
				// Save does.
				MakeReadOnly();
			}
		}
		#endregion
	}
}
