/*
 * Splits a caller's text at a caret position and lets the user wrap one token into the gap.
 * Initialize fills the upper list with episode tokens fetched from the server and the lower list
 * with marked fields from the event row's XML schema, then shows the form. The two selection
 * handlers keep at most one list selected. Insert or Close rebuilds strReturn from part1 and part2
 * before closing. Initialize must run before either button is clicked, since the parts are empty
 * until then.
 */
using Velreto.Client;
using Velreto.ServerProxy;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// Dialog that splits text at the caret and returns it with one chosen token inserted.
    /// ReturnVal is always set before closing, even when nothing is inserted.
    /// </summary>
    public class FormToken : Form
    {
        /// <summary>
        /// The event row passed to Initialize; its EventSchema column supplies the event tokens.
        /// </summary>
        private DataRow drEvent;
        System.Xml.XmlDocument xEd;
        private IContainer components = null;
        private ListBox lbxEpisodeTokens;
        private Label label1;
        private Label label2;
        private ListBox lbxEventTokens;
        private Velreto.Client.Common.VelretoButton btnInsert;
        private Velreto.Client.Common.VelretoButton btnClose;
        /// <summary>
        /// Text before the caret, while part2 holds the text from the caret on; both stay empty
        /// until Initialize runs.
        /// </summary>
        private string part1 = "";
        private string part2 = "";
        private string strReturn = "";

        /// <summary>
        /// Empty until Insert or Close sets strReturn.
        /// </summary>
        public string ReturnVal
        {
            get
            {
                return this.strReturn;
            }
        }

        public FormToken()
        {
            this.InitializeComponent();
        }

        public void Initialize(DataRow drEvent, string Value, int InsertLocation)
        {
            this.drEvent = drEvent;
            // InsertLocation must be between 0 and Value.Length, or Substring throws. For example,
            // "abcd" at 2 gives part1 "ab" and part2 "cd".
            this.part1 = Value.Substring(0, InsertLocation);
            this.part2 = Value.Substring(InsertLocation);
            Velreto.ServerProxy.EMR emrProxy = new Velreto.Server.EMR();
            // Requests episode tokens with a first argument of 0 and a key from the cached
            // SecurityContext; only the first returned table is bound.
            DataSet dataSet = emrProxy.EMRWFEpisodeTokensSelect(0, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            this.lbxEpisodeTokens.DataSource = dataSet.Tables[0];
            // The Token column serves as both display and value, so SelectedValue is the text that
            // Insert wraps.
            this.lbxEpisodeTokens.DisplayMember = "Token";
            this.lbxEpisodeTokens.ValueMember = "Token";
            this.xEd = new System.Xml.XmlDocument();
            // LoadXml throws if the EventSchema value is not well-formed XML.
            this.xEd.LoadXml(drEvent["EventSchema"].ToString());
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("name");
            dataTable.Columns.Add("display");
            DataRow row = dataTable.NewRow();
            // Each Field needs etoken, displayname and name attributes. Only fields with etoken
            // "1" are offered as tokens.
            foreach (System.Xml.XmlNode index in this.xEd.SelectNodes("EventSchema/Fields/Field"))
            {
                // Each field gets a fresh row, but only rows for marked fields reach the table.
                row = dataTable.NewRow();
                if (index.Attributes["etoken"].Value == "1")
                {
                    row["display"] = index.Attributes["displayname"].Value;
                    string input = index.Attributes["name"].Value;
                    // Any name containing LibraryID collapses to "LibraryID". A trailing "ID" is
                    // then stripped, so "PatientID" becomes "Patient" and every library field
                    // becomes "Library".
                    if (input.Contains("LibraryID"))
                    {
                        input = "LibraryID";
                    }
                    if (!input.EndsWith("ID"))
                    {
                        row["name"] = input;
                    }
                    else
                    {
                        row["name"] = input.Substring(0, input.Length - 2);
                    }
                    dataTable.Rows.Add(row);
                }
            }
            // The list shows displayname while SelectedValue is the shortened name, so Insert
            // writes the name, not the label the user sees.
            this.lbxEventTokens.DataSource = dataTable;
            this.lbxEventTokens.DisplayMember = "display";
            this.lbxEventTokens.ValueMember = "name";
            // Initialize shows the form itself by setting Visible.
            this.Visible = true;
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            // The SelectedIndexChanged handlers keep at most one list selected, so the order of
            // these checks only matters if both are set.
            if (this.lbxEpisodeTokens.SelectedIndex != -1)
            {
                // Episode tokens are wrapped in ~|~ and event tokens in ~#~. For example, "Dear "
                // + Name + "," gives "Dear ~|~Name~|~,".
                this.strReturn = this.part1 + "~|~" + this.lbxEpisodeTokens.SelectedValue.ToString() + "~|~" + this.part2;
            }
            else if (this.lbxEventTokens.SelectedIndex != -1)
            {
                this.strReturn = this.part1 + "~#~" + this.lbxEventTokens.SelectedValue.ToString() + "~#~" + this.part2;
            }
            else
            {
                // With no selection, the text comes back unchanged.
                this.strReturn = this.part1 + this.part2;
            }
            // ReturnVal already holds the final text when the form closes, so a caller can read it
            // after close.
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing without inserting still returns the rejoined original text, so the caller
            // can always read ReturnVal.
            this.strReturn = this.part1 + this.part2;
            this.Close();
        }

        private void lbxEventTokens_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lbxEventTokens.SelectedIndex == -1)
            {
                return;
            }
            // Setting -1 fires the other list's handler, which returns early on -1. That early
            // return is what stops the two handlers clearing each other in a loop.
            this.lbxEpisodeTokens.SelectedIndex = -1;
        }

        private void lbxEpisodeTokens_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lbxEpisodeTokens.SelectedIndex == -1)
            {
                return;
            }
            // Mirrors the event-list handler: a real selection here clears the event list.
            this.lbxEventTokens.SelectedIndex = -1;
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
        /// Lays out the episode list above the event list, with Insert and Close beneath them;
        /// ControlBox is false, so the title bar offers no close box.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormToken));
            this.lbxEpisodeTokens = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbxEventTokens = new System.Windows.Forms.ListBox();
            this.btnInsert = new Velreto.Client.Common.VelretoButton();
            this.btnClose = new Velreto.Client.Common.VelretoButton();
            this.SuspendLayout();
            this.lbxEpisodeTokens.FormattingEnabled = true;
            this.lbxEpisodeTokens.Location = new System.Drawing.Point(9, 30);
            this.lbxEpisodeTokens.Name = "lbxEpisodeTokens";
            this.lbxEpisodeTokens.Size = new System.Drawing.Size(202, 147);
            this.lbxEpisodeTokens.TabIndex = 0;
            this.lbxEpisodeTokens.SelectedIndexChanged += new System.EventHandler(this.lbxEpisodeTokens_SelectedIndexChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Episode Tokens";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 190);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Event Tokens";
            this.lbxEventTokens.FormattingEnabled = true;
            this.lbxEventTokens.Location = new System.Drawing.Point(9, 206);
            this.lbxEventTokens.Name = "lbxEventTokens";
            this.lbxEventTokens.Size = new System.Drawing.Size(202, 147);
            this.lbxEventTokens.TabIndex = 2;
            this.lbxEventTokens.SelectedIndexChanged += new System.EventHandler(this.lbxEventTokens_SelectedIndexChanged);
            this.btnInsert.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnInsert.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnInsert.Icon = "add_24";
            this.btnInsert.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnInsert.Location = new System.Drawing.Point(45, 359);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnInsert.ReadOnlyDisabled = false;
            this.btnInsert.Size = new System.Drawing.Size(80, 32);
            this.btnInsert.TabIndex = 4;
            this.btnInsert.Text = "Insert";
            this.btnInsert.TextAlign = ContentAlignment.MiddleRight;
            this.btnInsert.UseVisualStyleBackColor = false;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnClose.Icon = "exit_24";
            this.btnClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(131, 359);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnClose.ReadOnlyDisabled = false;
            this.btnClose.Size = new System.Drawing.Size(80, 32);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(220, 398);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbxEventTokens);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbxEpisodeTokens);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.Name = "FormToken";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select a token to Insert";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
