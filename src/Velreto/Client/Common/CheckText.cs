/*
 * A list-row control that pairs a check box with either one label or a fixed-width caption, a
 * colon and a text. It can also show a third, not-applicable (NA) state in place of the check box.
 * Toggling checkBox1, by a click on it or on a label, runs checkBox1_CheckedChanged. In two-state
 * mode that handler raises OnCheckText or OnUncheckText with the row's Key; in tri-state mode it
 * cycles unchecked, checked, NA. The Checked and NA setters and that handler share the
 * bcheckboxactive flag, clearing it around their own writes to checkBox1 so the handler ignores
 * them. SetBit folds the state into two bit masks, and a right-click menu lets label1's caption be
 * renamed in place.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    /// <summary>
    /// Summary description for CheckText.
    /// </summary>
    public class CheckText : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox1;
        /// <summary>
        /// True when the row has a check box; the constructor sets it to the inverse of
        /// OmitCheckbox, and IsCheckBox reports it.
        /// </summary>
        private bool bCheckBox=true;
        private bool btristate=true;
        /// <summary>
        /// Gate for checkBox1_CheckedChanged: while false the handler does nothing, so code that
        /// writes checkBox1 itself clears it first and sets it back afterwards.
        /// </summary>
        private bool bcheckboxactive=true;
        /// <summary>
        /// Raised only in two-state mode, from checkBox1_CheckedChanged, with the row's Key in the
        /// event args; OnUncheckText is raised the same way on unchecking.
        /// </summary>
        public event CheckTextHandler OnCheckText;
        public event CheckTextHandler OnUncheckText;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Identifier given to the constructor and carried in every CheckTextEventArgs this row
        /// raises.
        /// </summary>
        private string mKey;
		private System.Windows.Forms.Label lblNA;
		/// <summary>
		/// True while the row shows the NA marker and the two line labels in place of the check
		/// box.
		/// </summary>
		private bool bna=false;
        private System.Windows.Forms.Label lblVLine;
        private System.Windows.Forms.Label lblHLine;
        private bool bOmitCheckBox=false;
        private System.Windows.Forms.Label lblStar;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtLabelEdit;
        private System.Windows.Forms.ContextMenuStrip stripItemEdit;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        /// <summary>
        /// When set, the Checked and NA setters ignore writes and a star replaces the check box.
        /// </summary>
        private bool bNoAccess;

		/// <summary>
		/// Raised from OnEnter each time the row gains focus.
		/// </summary>
		public event System.EventHandler OnItemSelect;

        public string Key
        {
            get
            {
                return this.mKey;
            }
        }
        public bool IsCheckBox()
        {
            return bCheckBox;
        }
        /// <summary>
        /// Turning access back on shows the check box again only if the row was built with one.
        /// </summary>
        public void SetNoAccess(bool b)
        {
            bNoAccess = b;
            if (b)
            {
                checkBox1.Visible = false;
                lblStar.Visible = true;
            }
            else
            {
                checkBox1.Visible = !bOmitCheckBox;
                lblStar.Visible = false;
            }
        }
        /// <summary>
        /// Writes are dropped when access is off or the row was built without a check box.
        /// </summary>
        public bool Checked
        {
            get { return this.checkBox1.Checked; }
            set
            {
                if ((!bNoAccess)&&(!bOmitCheckBox))
                {
                    // In tri-state mode the write is made with the gate closed, so no event is
                    // raised and the handler's NA cycling is skipped; setting true also leaves the
                    // NA state, so Checked = true on an NA row hides the marker, shows the box and
                    // ticks it.
                    if (btristate == true)
                    {
                        // if the value is true then
                        // display the check box.
                        if (value == true)
                        {
                            bna = false;
                            lblNA.Visible = false;
                            lblHLine.Visible = false;
                            lblVLine.Visible = false;
                            checkBox1.Visible = true;

                        }

                        bcheckboxactive = false;
                        checkBox1.Checked = value;
                        bcheckboxactive = true;
                    }
                    else
                    {
                        // In two-state mode the handler runs, so a real change raises OnCheckText
                        // or OnUncheckText.
                        this.checkBox1.Checked = value;
                    }
                }
            }
        }
        /// <summary>
        /// Has effect only in tri-state mode on a row with access and a check box.
        /// </summary>
        public bool NA
        {
            get
            {
                return bna;
            }
            set
            {
                if ((!bNoAccess)&&(!bOmitCheckBox))
                {
                    if (btristate == true)
                    {
                        if (value == true)
                        {
                            // The box is cleared before it is hidden, so entering NA leaves
                            // Checked reading false.
                            bcheckboxactive = false;
                            this.Checked = false;
                            bcheckboxactive = true;
                            this.lblNA.Visible = true;
                            this.lblHLine.Visible = true;
                            this.lblVLine.Visible = true;
                            this.checkBox1.Visible = false;
                        }
                        else {
                            this.lblNA.Visible = false;
                            this.lblHLine.Visible = false;
                            this.lblVLine.Visible = false;
                            this.checkBox1.Visible = true;
                        }
                        bna = value;
                    }
                }
            }
        }
        public bool TriState
        {
            get
            {
                return btristate;
            }
            set
            {
                btristate = value;
            }
        }
        public bool CheckBoxActive
        {
            get
            {
                return bcheckboxactive;
            }
            set
            {
                bcheckboxactive = value;
            }
        }
        /// <summary>
        /// A single-label row keeps label3 empty and so returns label1, which there holds the text;
        /// a multi-label row returns label3, falling back to its caption when the text is empty.
        /// </summary>
        public string GetText
        {
            get
            {
                if (label3.Text.Length > 0)
                {
                    return label3.Text;
                }
                return label1.Text;
            }
        }  // method to retrieve elements with more than 1 label.

        public string GetLabel
        {
            get
            {
                return label1.Text;
            }
        }
        
        
        #region Delegates
        /// <summary>
        /// Signature of OnCheckText and OnUncheckText; the first argument is the row itself.
        /// </summary>
        public delegate void CheckTextHandler(object CheckText, 
            CheckTextEventArgs CheckTextInfo);
        
        
        #endregion

        [Category("Behavior")]
        [Description("Determines whether the item's text is highlighted when the control has focus.")]
        [DefaultValue(false)]
        public bool HighlightOnSelect
        {
            get { return mblnHighlightOnSelect; }
            set { mblnHighlightOnSelect = value; }
        }
        private bool mblnHighlightOnSelect = false;

        [Category("Behavior")]
        [Description("Determines whether the label text can be edited.")]
        [DefaultValue(false)]
        public bool IsLabelEditable
        {
            get { return mblnIsLabelEditable; }
            set { mblnIsLabelEditable = value; }
        }
        private bool mblnIsLabelEditable = false;

        public CheckText(string Text, bool OmitCheckbox, bool Checked, 
            string Key, string Label, int LabelLength, bool TriState)
        {
            InitializeComponent();
            if (OmitCheckbox)
            {
                this.checkBox1.Visible = false;
                this.checkBox1.TabStop = false;
            }
            else
            {
                this.checkBox1.Visible = true;
                this.checkBox1.TabStop = true;
            }
            this.bCheckBox = !OmitCheckbox;
            this.mKey=Key;
            // Written while btristate still holds its default of true, so the handler takes the
            // tri-state path, which keeps a tick without raising any event, even for a two-state
            // row.
            this.checkBox1.Checked=Checked;
            this.btristate=TriState;
            this.bOmitCheckBox=OmitCheckbox;
            if(OmitCheckbox)
            {
                this.TabStop=false;
            }
            else
            {
                this.TabStop=true;
            }
            // An empty Label gives a single-label row: label1 shows Text and the control is as
            // wide as check box plus label plus 10 pixels.
            if(Label=="")
			{
				// this is a single label element (i.e. easy).
                this.label1.Text=Text;
                this.label2.Visible=false;
                this.label3.Text = string.Empty;
				label3.Visible=false;
				this.Size = new System.Drawing.Size(this.label1.Width+this.checkBox1.Width+10,this.Height);
			}
			else
			{
                // this is a multi-label element.
                if (LabelLength == 0)
                {
                    LabelLength = Label.Length;
                }
                // Sizes the caption column by filling label1 with LabelLength 'M' characters and
                // keeping the width its AutoSize gives them, so rows built with the same
                // LabelLength line up their colons and texts; Label "Age" with LabelLength 0
                // measures "MMM".
                this.label1.Text = string.Empty.PadLeft(LabelLength, 'M');
                int tWidth = this.label1.Width;
                this.label1.Text = Label;
                // AutoSize is turned off so the real caption keeps the measured width instead of
                // shrinking to fit.
                this.label1.AutoSize=false;
				this.label1.Size=new System.Drawing.Size(tWidth,this.label1.Height);
                this.label2.Location = new Point(this.label1.Width + this.checkBox1.Width, this.label2.Location.Y);
				// A caption of only spaces hides the colon, leaving an indented text.
				if (Label.Replace(" ","")=="")
				{
					this.label2.Visible=false;
				}
				else
				{
					this.label2.Visible=true;
				}
				this.label3.Visible=true;
                this.label3.Location=new Point(this.label1.Width+this.checkBox1.Width+this.label2.Width,this.label3.Location.Y);
                this.label3.Text=Text;
                this.Size = new System.Drawing.Size(this.label1.Width + this.label2.Width + label3.Width + this.checkBox1.Width + 5, this.Height);
			}
        }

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
        /// Clicking the NA marker is the last step of the tri-state cycle, taking the row back to
        /// unchecked.
        /// </summary>
        protected void lblNA_Click(object sender, System.EventArgs e)
        {
            this.NA = false;

            // Forcibly uncheck. N/A does not have any other meaning,
            // so in this state it should not be checked.
            this.Checked = false;
        }
		#region Bitwise Index Function
	
		/// <summary>
		/// Adds 2 to the power iPosition to iNA when the row is NA, otherwise to iChecked when it
		/// is ticked; iPosition 3 adds 8. It adds rather than ORs, so the bit must still be 0 and
		/// each position used once. Positions run 0 to 30, because 2^31 does not fit an int and
		/// Convert.ToInt32 throws.
		/// </summary>
		public void SetBit(ref int iChecked, ref int iNA, int iPosition)
		{
			if(this.NA)
			{
				// Set NA bit to 1. We do not care whether the item is checked or not,
				// NA is all that matters.
				iNA=iNA+Convert.ToInt32(Math.Pow(2,iPosition));
			}
			else if(this.Checked)
			{
				// Set the checked bit to 1, which we already know N/A is not selected.
				iChecked=iChecked+Convert.ToInt32(Math.Pow(2,iPosition));
			}
			else
			{
				// Neither is selected
			}
		}

		#endregion

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblNA = new System.Windows.Forms.Label();
            this.lblVLine = new System.Windows.Forms.Label();
            this.lblHLine = new System.Windows.Forms.Label();
            this.lblStar = new System.Windows.Forms.Label();
            this.txtLabelEdit = new System.Windows.Forms.TextBox();
            this.stripItemEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stripItemEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(16, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            this.label1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label1_MouseClick);
            // 
            // checkBox1
            // 
            this.checkBox1.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox1.Location = new System.Drawing.Point(0, 5);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 15);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(50, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(8, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = ":";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(58, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "label3";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // lblNA
            // 
            this.lblNA.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNA.ForeColor = System.Drawing.Color.Red;
            this.lblNA.Location = new System.Drawing.Point(0, 5);
            this.lblNA.Name = "lblNA";
            this.lblNA.Size = new System.Drawing.Size(15, 13);
            this.lblNA.TabIndex = 4;
            this.lblNA.Text = "NA";
            this.lblNA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNA.Visible = false;
            this.lblNA.Click += new System.EventHandler(this.lblNA_Click);
            // 
            // lblVLine
            // 
            this.lblVLine.BackColor = System.Drawing.SystemColors.Window;
            this.lblVLine.Location = new System.Drawing.Point(15, 5);
            this.lblVLine.Name = "lblVLine";
            this.lblVLine.Size = new System.Drawing.Size(2, 15);
            this.lblVLine.TabIndex = 5;
            this.lblVLine.Visible = false;
            // 
            // lblHLine
            // 
            this.lblHLine.BackColor = System.Drawing.SystemColors.Window;
            this.lblHLine.Location = new System.Drawing.Point(0, 18);
            this.lblHLine.Name = "lblHLine";
            this.lblHLine.Size = new System.Drawing.Size(16, 2);
            this.lblHLine.TabIndex = 6;
            this.lblHLine.Visible = false;
            // 
            // lblStar
            // 
            this.lblStar.Location = new System.Drawing.Point(0, 5);
            this.lblStar.Name = "lblStar";
            this.lblStar.Size = new System.Drawing.Size(15, 13);
            this.lblStar.TabIndex = 7;
            this.lblStar.Text = "*";
            this.lblStar.Visible = false;
            // 
            // txtLabelEdit
            // 
            this.txtLabelEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLabelEdit.Location = new System.Drawing.Point(243, 5);
            this.txtLabelEdit.Name = "txtLabelEdit";
            this.txtLabelEdit.Size = new System.Drawing.Size(34, 13);
            this.txtLabelEdit.TabIndex = 8;
            this.txtLabelEdit.Visible = false;
            this.txtLabelEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLabelEdit_KeyDown);
            this.txtLabelEdit.Leave += new System.EventHandler(this.txtLabelEdit_Leave);
            // 
            // stripItemEdit
            // 
            this.stripItemEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.renameToolStripMenuItem});
            this.stripItemEdit.Name = "stripItemEdit";
            this.stripItemEdit.ShowImageMargin = false;
            this.stripItemEdit.ShowItemToolTips = false;
            this.stripItemEdit.Size = new System.Drawing.Size(93, 26);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.renameToolStripMenuItem.Text = "Rename";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // CheckText
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.txtLabelEdit);
            this.Controls.Add(this.lblStar);
            this.Controls.Add(this.lblHLine);
            this.Controls.Add(this.lblVLine);
            this.Controls.Add(this.lblNA);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.Location = new System.Drawing.Point(1, 0);
            this.Name = "CheckText";
            this.Size = new System.Drawing.Size(280, 24);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CTKeyDown);
            this.stripItemEdit.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Runs on every change of checkBox1, but only acts while the gate is open.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (bcheckboxactive)
            {
                if (btristate == false)
                {
                    // we can just pass it back to the parent because it means
                    // that this occurs in a group that only allows checks and no
                    // n/a buttons.
                    if (checkBox1.Checked)
                    {
                        if (this.OnCheckText != null)
                            this.OnCheckText(this, new CheckTextEventArgs(Key));
                    }
                    else
                    {
                        if (this.OnUncheckText != null)
                            this.OnUncheckText(this, new CheckTextEventArgs(Key));
                    }
                }
                else
                {
                    //If A and not B then NA
                    //If B then checked
                    //Not A and Not B will not fire this event.

                    // set this true to stop the recursion.
                    bcheckboxactive = false;

                    // With the gate closed, the writes below cannot re-enter this handler. NA is
                    // true here when, for example, a label toggles the hidden box of an NA row,
                    // and the row returns to unchecked. A fresh tick is kept and an untick moves
                    // to NA, so repeated toggles cycle unchecked, checked, NA.
                    if (NA == true)
                    {
                        this.NA = false;
                        this.checkBox1.Checked = false;
                    }
                    else if ((NA == false) && (checkBox1.Checked == true))
                    {
                        //do nothing, selection is fine.
                    }
                    else if ((NA == false) && (checkBox1.Checked == false))
                    {
                        this.NA = true;
                    }

                    //re-enable event firing.
                    bcheckboxactive = true;

                }
            }
        }

        /// <summary>
        /// Space on an NA row leaves the NA state, showing the unchecked box and moving focus to
        /// it.
        /// </summary>
        protected void CTKeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Space && this.NA == true)
            {
                this.NA = false;
                this.checkBox1.Focus();
            }
        }

        /// <summary>
        /// Marks the focused row by darkening the check box and NA lines, highlights all three
        /// labels when HighlightOnSelect is set, then raises OnItemSelect.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            checkBox1.BackColor = SystemColors.ControlDarkDark;
            lblHLine.BackColor = SystemColors.ControlDarkDark;
            lblVLine.BackColor = SystemColors.ControlDarkDark;

            if (mblnHighlightOnSelect)
            {
                label1.BackColor = SystemColors.Highlight;
                label1.ForeColor = SystemColors.HighlightText;
                label2.BackColor = SystemColors.Highlight;
                label2.ForeColor = SystemColors.HighlightText;
                label3.BackColor = SystemColors.Highlight;
                label3.ForeColor = SystemColors.HighlightText;
            }

            if (this.OnItemSelect != null)
                this.OnItemSelect(this, e);
        }

        /// <summary>
        /// Closes the rename menu and commits any open rename before restoring colours.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            stripItemEdit.Hide();
            if (txtLabelEdit.Visible)
                SetNewLabelText();

            if (this != null
                && !this.Disposing
                && this.Parent != null)
            {
                // Colours are taken back from the parent; this is skipped while disposing or when
                // the row has no parent.
                checkBox1.BackColor = Parent.BackColor;
                lblHLine.BackColor = Parent.BackColor;
                lblVLine.BackColor = Parent.BackColor;

                if (mblnHighlightOnSelect)
                {
                    label1.BackColor = Parent.BackColor;
                    label1.ForeColor = Parent.ForeColor;
                    label2.BackColor = Parent.BackColor;
                    label2.ForeColor = Parent.ForeColor;
                    label3.BackColor = Parent.BackColor;
                    label3.ForeColor = Parent.ForeColor;
                }
            }
        }

        /// <summary>
        /// Flips checkBox1 directly, so the change goes through checkBox1_CheckedChanged like a
        /// click on the box and does not pass the no-access or omitted-box checks of the Checked
        /// setter.
        /// </summary>
        private void ToggleCheckBox()
        {
            checkBox1.Checked = !checkBox1.Checked;
            this.Focus();
        }

        /// <summary>
        /// With HighlightOnSelect a label click only selects the row; otherwise it toggles the row
        /// like a click on the check box.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            if (HighlightOnSelect)
                this.Focus();
            else
                ToggleCheckBox();
        }

        /// <summary>
        /// Follows the same rule as label2_Click.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            if (HighlightOnSelect)
                this.Focus();
            else
                ToggleCheckBox();
        }

        private void label1_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click selects the row and, if IsLabelEditable, opens the Rename menu at the
            // pointer; other buttons follow the label2_Click rule.
            if (e.Button == MouseButtons.Right)
            {
                this.Focus();
                if (mblnIsLabelEditable)
                    stripItemEdit.Show(this, e.X, e.Y);
            }
            else
            {
                if (HighlightOnSelect)
                    this.Focus();
                else
                    ToggleCheckBox();
            }
        }

        /// <summary>
        /// Lays the borderless text box over label1 with the caption selected. Its width is the
        /// smaller of the room left in the row and the label width plus 10: in a 280-pixel row with
        /// label1 at 16 and 35 wide, min(264, 45) gives 45.
        /// </summary>
        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            txtLabelEdit.Text = label1.Text;
            txtLabelEdit.Font = label1.Font;
            txtLabelEdit.Left = label1.Left + 2;
            txtLabelEdit.Width = Math.Min(this.Width - label1.Left, label1.Width + 10);
            txtLabelEdit.Visible = true;
            txtLabelEdit.Focus();
            txtLabelEdit.SelectAll();
        }

        private void txtLabelEdit_Leave(object sender, EventArgs e)
        {
            SetNewLabelText();
        }

        /// <summary>
        /// Commits the edit unless the box is empty, in which case the old caption stays; either
        /// way the editor is cleared and hidden. It is reached from the box's Leave, from Return
        /// and from the row's OnLeave.
        /// </summary>
        private void SetNewLabelText()
        {
            if (txtLabelEdit.Text.Length > 0)
               label1.Text = txtLabelEdit.Text;
            txtLabelEdit.Text = string.Empty;
            txtLabelEdit.Visible = false;
        }

        /// <summary>
        /// Escape discards and Return commits. Any other key widens the box to the measured width
        /// of its text, never narrowing it and never past the row's right edge.
        /// </summary>
        private void txtLabelEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // The text is cleared before hiding, so if hiding raises Leave, SetNewLabelText
                // finds it empty and keeps the old caption.
                txtLabelEdit.Text = string.Empty;
                txtLabelEdit.Visible = false;
            }
            else if (e.KeyCode == Keys.Return)
                SetNewLabelText();
            else
                txtLabelEdit.Width = Math.Min(this.Width - txtLabelEdit.Left,
                    Math.Max(txtLabelEdit.Width, this.CreateGraphics().MeasureString(txtLabelEdit.Text, txtLabelEdit.Font).ToSize().Width));
        }
    }
}
