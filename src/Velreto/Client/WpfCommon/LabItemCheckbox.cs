/*
 * A checkable item that keeps a label and a text apart and shows them joined as its displayed
 * text. It also carries settable flags and data for common and group items, a date-added string
 * and a tooltip.
 */
using System.Windows;

namespace Velreto.Client.WpfCommon
{
	public class LabItemCheckbox : VelretoCheckedItem
	{
		private string mstrText = string.Empty;
		private string mstrLabel = string.Empty;
		private bool mblnIsCommon = true;
		private bool mblnIsGroup = false;
		private string mstrLabAmount = string.Empty;
		private string mstrLabCollectionType = string.Empty;
		private System.Data.DataView mdvGroupItems = null;
		private string mstrDateAdded = string.Empty;

		public LabItemCheckbox(string Text, bool OmitCheckbox, bool Checked, string Key, string Label)
		{
			this.mstrText = Text;
			this.ShowCheck = !OmitCheckbox;
			this.Checked = Checked;
			this.Key = Key;
			this.mstrLabel = Label;
			// Nothing in this class changes mstrText or mstrLabel later, so this is the only place
			// the displayed text is built.
			this.Text = this.FullTextLabel;
		}

		public string GetText
		{
			get { return this.mstrText; }
		}

		public string GetLabel
		{
			get { return this.mstrLabel; }
		}

		private string FullTextLabel
		{
			get
			{
				string fulltext = this.mstrLabel;
				// Example: label "CBC" and text "Blood count" give "CBC : Blood count"; an empty
				// text leaves just "CBC" with no separator.
				if (this.mstrText.Length > 0)
					fulltext += " : " + this.mstrText;
				return fulltext;
			}
		}

		public bool IsCommon
		{
			get { return this.mblnIsCommon; }
			set { this.mblnIsCommon = value; }
		}

		public bool IsGroup
		{
			get { return this.mblnIsGroup; }
			set { this.mblnIsGroup = value; }
		}

		public string LabAmount
		{
			get { return this.mstrLabAmount; }
			set { this.mstrLabAmount = value; }
		}

		public string LabCollectionType
		{
			get { return this.mstrLabCollectionType; }
			set { this.mstrLabCollectionType = value; }
		}

		public System.Data.DataView GroupItemsData
		{
			get { return this.mdvGroupItems; }
			set { this.mdvGroupItems = value; }
		}

		public string DateAdded
		{
			get { return this.mstrDateAdded; }
			set { this.mstrDateAdded = value; }
		}

		public bool Enabled
		{
			get
			{
				return this.IsEnabled;
			}
			set
			{
				this.IsEnabled = value;
			}
		}

		public string ToolTipText
		{
			set
			{
				// Write-only: each set wraps the string in a new ToolTip that replaces any
				// previous one.
				System.Windows.Controls.ToolTip tool = new System.Windows.Controls.ToolTip();
				tool.Content = value;
				this.ToolTip = tool;
			}
		}
	}
}
