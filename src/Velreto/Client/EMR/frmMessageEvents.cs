/*
 * Edits an event's task steps as numbered tabs, each holding one CtrlMessageEvent. Initialize
 * copies the caller's table and builds a tab per row, adding a blank step if there are none.
 * AddEventRow appends a row, tab and control, while a control's delete event removes the row, tab
 * and control at its key and renumbers the rest. Save pulls each control's values, validates them,
 * checks that EventText is unique, writes them into dtEvent and sets SaveStat to 1. dtEvent,
 * tabSteps and controls are kept index-aligned, so each add or delete touches all three at the
 * same position.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// Editor for an event's ordered task steps. Row i of dtEvent, tab i and controls[i] belong to
    /// the same step.
    /// </summary>
    public class frmMessageEvents : Form
    {
        /// <summary>
        /// 0 until a save passes every check, then 1.
        /// </summary>
        public int SaveStat;
        /// <summary>
        /// Public working copy after Initialize; rows must have EventTypeID, Detail, EventText and
        /// EventXML columns, since Save writes all four.
        /// </summary>
        public DataTable dtEvent;
        /// <summary>
        /// Handed to each new step control in AddEventTab.
        /// </summary>
        private int EpisodeID;
        private int _index;

        /// <summary>
        /// controls[i] edits row i; Save and the delete handler look controls up by row index.
        /// </summary>
        List<CtrlMessageEvent> controls = new List<CtrlMessageEvent>();
        private IContainer components = null;
        private Velreto.Client.Common.VelretoButton btnAddEvent;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private TabControl tabSteps;
        private Label lblAddMessage;

        public frmMessageEvents()
        {
            this.InitializeComponent();
            this.CenterToScreen();
        }

        public void Initialize(DataTable dtEvent, int EpisodeID)
        {
            // The form edits a copy, so Cancel leaves the caller's table as it was. The caller
            // should read dtEvent only when SaveStat is 1.
            this.dtEvent = dtEvent.Copy();
            this.EpisodeID = EpisodeID;

            // Starts the list empty so the controls added below line up with rows 0 onward.
            controls.Clear();

            // The caller's table and the copy have the same row count, so either can drive this
            // loop.
            if (dtEvent.Rows.Count > 0)
            {
                for (int ix = 0; ix < dtEvent.Rows.Count; ix++)
                {
                    AddEventTab(ix);
                }

                _index = dtEvent.Rows.Count;
            }
            else
            {
                // An empty table starts with one blank step rather than an empty editor.
                AddEventRow();
            }
        }

        private void panelEventDetail1_OnDetailSave(object PanelEventDetail, DetailSaveArgs SaveArgs)
        {
            this.btnAddEvent.Enabled = true;
            this.btnSave.Enabled = true;
            this.btnCancel.Enabled = true;
        }

        /// <summary>
        /// Re-enables the buttons like the save handler and also resets the form height to 359.
        /// </summary>
        private void panelEventDetail1_OnDetailCancel(object PanelEventDetail, EventArgs CancelArgs)
        {
            this.btnAddEvent.Enabled = true;
            this.btnSave.Enabled = true;
            this.btnCancel.Enabled = true;
            this.Size = new Size(this.Width, 359);
        }

        /// <summary>
        /// Subscribed on every step control but takes no action.
        /// </summary>
        private void ctrlEvent_OnEventDetail(object CtrlMessageEvent, EventDetailArgs DetailArgs)
        {
        }

        private void ctrlEvent_OnEventDelete(object MessageEvent, EventDetailArgs DeleteArgs)
        {
            // DeleteTab skips an out-of-range key, but the two RemoveAt calls below throw for one.
            this.DeleteTab(DeleteArgs.Key);
            // The tab, row and control for a step share the index Key, so each is removed at that
            // index.
            this.dtEvent.Rows.RemoveAt(DeleteArgs.Key);
            this.controls.RemoveAt(DeleteArgs.Key);

            // With no steps left, the prompt label takes the tab control's place until a step is
            // added.
            if (this.tabSteps.TabPages.Count == 0)
            {
                this.tabSteps.Visible = false;
                this.lblAddMessage.Visible = true;
            }

            // Later steps shift down one place and are renumbered. For example, deleting Key 1 of
            // four steps turns the old "Step 3" into "Step 2" with key 1.
            for (int ix = DeleteArgs.Key + 1; ix < this.dtEvent.Rows.Count + 1; ix++)
            {
                var i = ix - 1;
                this.tabSteps.TabPages[i].Text = "Step " + ix;
                // SetKey updates the control's index so its next delete event names the right row.
                this.controls[i].SetKey(i);
            }
        }

        private void DeleteTab(int index)
        {
            if (this.tabSteps.TabPages.Count > index && index >= 0)
            {
                this.tabSteps.TabPages.RemoveAt(index);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only Yes closes; SaveStat is left as it was, and dtEvent is a copy, so the caller's
            // table is untouched.
            if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                return;
            }

            Close();
        }

        private void btnAddEvent_Click(object sender, EventArgs e)
        {
            AddEventRow();
        }

        /// <summary>
        /// Needs Initialize first, since dtEvent is null until then.
        /// </summary>
        public void AddEventRow()
        {
            var NewRow = dtEvent.NewRow();
            // A new step defaults to EventTypeID -1 with empty text. The value must be an int
            // because AddEventTab casts it with (int).
            NewRow["EventTypeID"] = -1;
            NewRow["Detail"] = "";
            NewRow["EventText"] = "";
            this.dtEvent.Rows.Add(NewRow);

            // The new row is appended last, so its index is Rows.Count minus 1; with three rows it
            // is 2.
            var rix = this.dtEvent.Rows.Count - 1;

            AddEventTab(rix);
        }

        private void AddEventTab(int index)
        {
            // Restores the tab control in case deleting every step had swapped in the prompt
            // label.
            this.tabSteps.Visible = true;
            this.lblAddMessage.Visible = false;

            var tab = new TabPage();
            // Tab numbers come from the current tab count, so tabs must be added in row order to
            // keep "Step n" matching row n-1.
            var count = tabSteps.TabCount + 1;
            tab.Name = "tabStep" + count;
            tab.Text = "Step " + count;
            tab.BackColor = Color.Transparent;

            var ctrlEvent = new CtrlMessageEvent();
            ctrlEvent.EpisodeID = EpisodeID;
            // This throws if EventTypeID is DBNull or not an int.
            ctrlEvent.Initialize((int)dtEvent.Rows[index]["EventTypeID"], index, dtEvent.Rows[index]["EventText"].ToString(), dtEvent.Rows[index]["Detail"].ToString());
            // The delete event carries the control's key, which ctrlEvent_OnEventDelete uses to
            // remove the matching row, tab and control.
            ctrlEvent.OnEventDelete += new CtrlMessageEvent.EventDeleteHandler(this.ctrlEvent_OnEventDelete);
            ctrlEvent.OnEventDetail += new CtrlMessageEvent.EventDetailHandler(this.ctrlEvent_OnEventDetail);
            ctrlEvent.BackColor = Color.Transparent;

            tab.Controls.Add(ctrlEvent);
            this.tabSteps.TabPages.Add(tab);

            // Appended last, so the control's position in controls equals its row index, matching
            // the index passed to Initialize.
            controls.Add(ctrlEvent);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var message = "";

            // Reads controls by row index, so the two must hold the same number of entries.
            for (int ix = 0; ix < this.dtEvent.Rows.Count; ix++)
            {
                var ctrlEvent = controls[ix];
                // Save runs before IsValid so validation sees the edited values. Any non-empty
                // message aborts the whole save.
                ctrlEvent.Save();
                // IsValid returns text to show; messages from all steps are joined in step order
                // into one box.
                message += ctrlEvent.IsValid();
            }

            if (message.Length > 0)
            {
                MessageBox.Show(message);
                return;
            }

            // EventText must match no other step exactly. The Hashtable compares string keys
            // case-sensitively.
            var h = new Hashtable();
            var found = false;
            for (int ix = 0; ix < this.dtEvent.Rows.Count; ix++)
            {
                // Hashtable.Contains throws on a null key, so every EventText must be non-null.
                // For example, texts "A", "B", "A" stop at the third step.
                if (h.Contains(controls[ix].EventText))
                {
                    found = true;
                    break;
                }
                else
                {
                    h.Add(controls[ix].EventText, controls[ix].EventText);
                }
            }

            if (found)
            {
                MessageBox.Show("Event Text values must be unique.");
                return;
            }

            // Rows are written only after every check passes, so a rejected save leaves dtEvent
            // unchanged.
            for (int ix = 0; ix < this.dtEvent.Rows.Count; ix++)
            {
                var ctrlEvent = controls[ix];
                dtEvent.Rows[ix]["EventTypeID"] = ctrlEvent.EventType;
                dtEvent.Rows[ix]["Detail"] = ctrlEvent.Detail;
                // EventXML comes only from the control; the tab setup never reads it from the row.
                dtEvent.Rows[ix]["EventXML"] = ctrlEvent.GetEventXML();
                dtEvent.Rows[ix]["EventText"] = ctrlEvent.EventText; 
            }

            // Cancel never sets SaveStat, so it stays 0.
            SaveStat = 1;

            // After this close the caller sees SaveStat 1 and the updated dtEvent.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lblAddMessage covers the same area as tabSteps and starts hidden; AddEventTab and the
        /// delete handler switch between them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(frmMessageEvents));
            this.btnAddEvent = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.tabSteps = new System.Windows.Forms.TabControl();
            this.lblAddMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.btnAddEvent.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddEvent.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.btnAddEvent.Icon = "add_16";
            this.btnAddEvent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddEvent.Location = new System.Drawing.Point(622, 10);
            this.btnAddEvent.Name = "btnAddEvent";
            this.btnAddEvent.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnAddEvent.ReadOnlyDisabled = false;
            this.btnAddEvent.Size = new System.Drawing.Size(120, 26);
            this.btnAddEvent.TabIndex = 2;
            this.btnAddEvent.Text = "Add Task Step";
            this.btnAddEvent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddEvent.UseVisualStyleBackColor = false;
            this.btnAddEvent.Click += new System.EventHandler(this.btnAddEvent_Click);
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(576, 472);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(662, 472);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.tabSteps.Location = new System.Drawing.Point(9, 38);
            this.tabSteps.Name = "tabSteps";
            this.tabSteps.SelectedIndex = 0;
            this.tabSteps.Size = new System.Drawing.Size(734, 428);
            this.tabSteps.TabIndex = 5;
            this.lblAddMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAddMessage.Font = new System.Drawing.Font("Verdana", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblAddMessage.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.lblAddMessage.Location = new System.Drawing.Point(9, 39);
            this.lblAddMessage.Name = "lblAddMessage";
            this.lblAddMessage.Size = new System.Drawing.Size(733, 426);
            this.lblAddMessage.TabIndex = 6;
            this.lblAddMessage.Text = "Click Add Task Step Button to Begin";
            this.lblAddMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAddMessage.Visible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(754, 509);
            this.ControlBox = false;
            this.Controls.Add(this.lblAddMessage);
            this.Controls.Add(this.tabSteps);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnAddEvent);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.Name = "frmMessageEvents";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Task Completion Steps";
            this.ResumeLayout(false);
        }
    }
}
