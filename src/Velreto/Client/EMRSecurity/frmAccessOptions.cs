/*
 * Edits one security section's option string in one of two modes, chosen by Initialize. For a
 * positive section ID, Initialize loads the section's options, sorted by Description, into a
 * checked list and ticks those the incoming XML marks. Otherwise it shows a number box holding the
 * parsed limit. Save rebuilds mOptions from whichever control is visible and sets DialogResult to
 * OK; Cancel leaves mOptions as Initialize stored it. Save relies on checked-list item i being row
 * i of dvOptions, which is the order Initialize added them in.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Velreto.Client.EMRSecurity
{
	/// <summary>
	/// Edits the Options of one security section. For a section (ID above 0) the options are its
	/// xEMRSecurityOption rows, each checked or not, kept as
	/// &lt;Options&gt;&lt;Option xEMRSecurityOptionID="n" OptionSub="..." Value="1|0"/&gt;&lt;/Options&gt;
	/// (empty when none is checked). Otherwise Options is a number limit, -1 for none.
	/// Options is the edited value after Save, the value given before otherwise.
	/// </summary>
	public class frmAccessOptions : Form
	{
		/// <summary>
		/// Starts as the value given to Initialize and is overwritten only by Save, so Options
		/// still returns the original after Cancel.
		/// </summary>
		private string mOptions = "";
		/// <summary>
		/// Copied into the OptionSub attribute of every Option element that Save writes.
		/// </summary>
		private string mSectionSub = "";
		/// <summary>
		/// Chooses the mode: 0 or below means a number limit, and above 0 means checked options.
		/// Save reads it again to pick the same mode.
		/// </summary>
		private int mxEMRSecuritySectionID;
		/// <summary>
		/// The section's rows, filtered and sorted by Description. Their order is the order of the
		/// checked-list items.
		/// </summary>
		private DataView dvOptions;
		private CheckedListBox chkOptions;
		private NumericUpDown numLimit;
		private Button btnSave;
		private Button btnCancel;

		public frmAccessOptions()
		{
			Text = "Access Options";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(320, 300);

			chkOptions = new CheckedListBox();
			chkOptions.CheckOnClick = true;
			chkOptions.Location = new Point(8, 8);
			chkOptions.Size = new Size(304, 250);

			numLimit = new NumericUpDown();
			// numLimit sits at the same spot as chkOptions, and Initialize shows exactly one of
			// them.
			numLimit.Location = new Point(8, 8);
			// A minimum of -1 lets the box hold the value that means no limit.
			numLimit.Minimum = -1;
			numLimit.Maximum = 100000;
			numLimit.Visible = false;

			btnSave = new Button();
			btnSave.Text = "Save";
			btnSave.Location = new Point(156, 266);
			btnSave.Click += new EventHandler(btnSave_Click);

			btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.Location = new Point(237, 266);
			btnCancel.DialogResult = DialogResult.Cancel;

			Controls.Add(chkOptions);
			Controls.Add(numLimit);
			Controls.Add(btnSave);
			Controls.Add(btnCancel);
			CancelButton = btnCancel;
		}

		public string Options
		{
			get { return mOptions; }
		}

		/// <summary>
		/// False when the section has no options (nothing to show).
		/// </summary>
		public bool Initialize(DataSet dsData, int xEMRSecuritySectionID, string Options, string SectionSub)
		{
			// A null Options or SectionSub becomes an empty string, so the Length tests below and
			// the attribute write in Save work.
			mOptions = Options ?? "";
			mSectionSub = SectionSub ?? "";
			mxEMRSecuritySectionID = xEMRSecuritySectionID;
			if (xEMRSecuritySectionID <= 0)
			{
				int limit;
				// Unparsable text, such as "abc" or an empty string, shows -1. A parsed -5 is
				// raised to -1 by Math.Max, and "250" shows 250.
				numLimit.Value = int.TryParse(mOptions, out limit) ? Math.Max(-1, limit) : -1;
				numLimit.Visible = true;
				chkOptions.Visible = false;
				return true;
			}

			// The filter is built from the integer ID, and DataViewRowState.CurrentRows leaves out
			// deleted rows.
			dvOptions = new DataView(dsData.Tables["xEMRSecurityOption"], "xEMRSecuritySectionID=" + xEMRSecuritySectionID.ToString(), "Description", DataViewRowState.CurrentRows);
			if (dvOptions.Count == 0)
			{
				// The checked list stays empty when false is returned.
				return false;
			}
			XmlDocument xdOptions = new XmlDocument();
			// LoadXml is skipped for an empty string, which holds no element, and every option
			// then starts unchecked.
			if (mOptions.Length > 0)
			{
				xdOptions.LoadXml(mOptions);
			}
			foreach (DataRowView drv in dvOptions)
			{
				// Each row looks up its own Option element by xEMRSecurityOptionID. A row with no
				// matching element starts unchecked.
				XmlNode xnOption = mOptions.Length > 0
					? xdOptions.SelectSingleNode("Options/Option[@xEMRSecurityOptionID='" + drv["xEMRSecurityOptionID"].ToString() + "']")
					: null;
				// Only a Value attribute of exactly "1" checks the item. "0", a missing attribute
				// or any other text leaves it clear.
				bool isChecked = xnOption != null && xnOption.Attributes["Value"] != null && xnOption.Attributes["Value"].Value == "1";
				chkOptions.Items.Add(drv["Description"].ToString(), isChecked);
			}
			return true;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			if (mxEMRSecuritySectionID <= 0)
			{
				// The decimal becomes text, so -1 becomes "-1" and 250 becomes "250".
				mOptions = numLimit.Value.ToString();
			}
			else if (chkOptions.CheckedIndices.Count == 0)
			{
				// With nothing ticked, an empty string is stored instead of an XML list of zeros.
				mOptions = "";
			}
			else
			{
				XmlDocument xdOptions = new XmlDocument();
				XmlElement xeOptions = xdOptions.CreateElement("Options");
				xdOptions.AppendChild(xeOptions);
				// Every row gets an Option element, ticked or not, so the list records explicit
				// zeros. Item i of chkOptions is row i of dvOptions because Initialize added them
				// in that order.
				for (int i = 0; i < dvOptions.Count; i++)
				{
					XmlElement xeOption = xdOptions.CreateElement("Option");
					xeOption.SetAttribute("xEMRSecurityOptionID", dvOptions[i]["xEMRSecurityOptionID"].ToString());
					xeOption.SetAttribute("OptionSub", mSectionSub);
					xeOption.SetAttribute("Value", chkOptions.GetItemChecked(i) ? "1" : "0");
					xeOptions.AppendChild(xeOption);
				}
				mOptions = xdOptions.OuterXml;
			}
			// Setting DialogResult on a modal form closes it, so no Close call is needed.
			DialogResult = DialogResult.OK;
		}
	}
}
