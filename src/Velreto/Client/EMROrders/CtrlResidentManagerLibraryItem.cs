/*
 * A row in a task library selection list: a check box followed by four labels whose left edges the
 * list reads to place its header labels. Initialize fills the text, keeps the library id and task
 * type in public fields, and sets the box's state and whether it can change. Any change of the
 * box, whether from a click, the Checked property or Initialize, raises OnCheckChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// One library task in the task library selection list: a check box, then the description,
	/// recurrence, category and recipients columns the list's header labels line up with.
	/// </summary>
	public class CtrlResidentManagerLibraryItem : Velreto.Client.Common.CustomUserControl
	{
		private CheckBox chkSelect = new CheckBox();
		private Label lblDescription = new Label();
		private Label lblRecurrence = new Label();
		private Label lblCategory = new Label();
		private Label lblRecipients = new Label();

		/// <summary>
		/// Public fields the list reads to tell which library task a checked row stands for.
		/// </summary>
		public int LibraryID;
		public int Tasktype;

		public event EventHandler OnCheckChanged;

		public CtrlResidentManagerLibraryItem()
		{
			this.Height = 24;
			this.Width = 600;
			this.BackColor = SystemColors.Window;
			chkSelect.Name = "chkSelect"; chkSelect.Left = 4; chkSelect.Top = 4; chkSelect.Width = 16; chkSelect.Height = 16;
			chkSelect.CheckedChanged += new EventHandler(chkSelect_CheckedChanged);
			lblDescription.Name = "lblDescription"; lblDescription.Left = 24; lblDescription.Width = 200;
			lblRecurrence.Name = "lblRecurrence"; lblRecurrence.Left = 228; lblRecurrence.Width = 170;
			lblCategory.Name = "lblCategory"; lblCategory.Left = 402; lblCategory.Width = 90;
			lblRecipients.Name = "lblRecipients"; lblRecipients.Left = 496; lblRecipients.Width = 100;
			// Only the recipients column widens with the row; the other columns keep fixed widths.
			lblRecipients.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			foreach (Label lbl in new Label[] { lblDescription, lblRecurrence, lblCategory, lblRecipients })
			{
				lbl.Top = 5;
				lbl.Height = 16;
				// Long text is cut with an ellipsis so it cannot run into the next column.
				lbl.AutoEllipsis = true;
				lbl.Click += new EventHandler(lbl_Click);
			}
			Controls.AddRange(new Control[] { chkSelect, lblDescription, lblRecurrence, lblCategory, lblRecipients });
		}

		public void Initialize(string Description, string RecurrenceText, string Category, string Recipients, int EMRTaskLibraryID, int Tasktype, bool Checked, bool ReadOnly)
		{
			lblDescription.Text = Description;
			lblRecurrence.Text = RecurrenceText;
			lblCategory.Text = Category;
			lblRecipients.Text = Recipients;
			this.LibraryID = EMRTaskLibraryID;
			this.Tasktype = Tasktype;
			// CheckedChanged fires only when the value changes, so a handler attached before
			// Initialize hears about a row that starts checked.
			chkSelect.Checked = Checked;
			// A read-only row disables the box, and lbl_Click checks Enabled, so the labels cannot
			// toggle it either.
			chkSelect.Enabled = !ReadOnly;
		}

		public bool Checked
		{
			get { return chkSelect.Checked; }
			set { chkSelect.Checked = value; }
		}

		/// <summary>
		/// These return the label positions set in the constructor: 24, 228, 402 and 496.
		/// </summary>
		public int Column1Left { get { return lblDescription.Left; } }
		public int Column2Left { get { return lblRecurrence.Left; } }
		public int Column3Left { get { return lblCategory.Left; } }
		public int Column4Left { get { return lblRecipients.Left; } }

		private void chkSelect_CheckedChanged(object sender, EventArgs e)
		{
			if (OnCheckChanged != null)
				OnCheckChanged(this, e);
		}

		private void lbl_Click(object sender, EventArgs e)
		{
			// A click on the row's text toggles it, as the check box does.
			if (chkSelect.Enabled)
				chkSelect.Checked = !chkSelect.Checked;
		}
	}
}
