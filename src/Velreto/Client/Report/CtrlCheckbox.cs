/*
 * Builds a report parameter panel of checkboxes from an XML definition and returns their states as
 * XML. Initialize reads the caption, a required count and a radio flag, then creates one CheckBox
 * for each Choice child, stacking them downward and growing the group box and the control to fit.
 * IsValid, GetResult and SetResult all walk groupBox1.Controls, so they must run after Initialize,
 * and they treat every child there as a CheckBox. GetResult and SetResult share one format, so a
 * saved result can be reloaded onto a control built from the same definition.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using Velreto.Client.Common;
using System.Data.SqlClient;

namespace Velreto.Client.Report
{
	/// <summary>
	/// Summary description for CtrlCheckbox.
	/// </summary>
	public class CtrlCheckbox : CustomUserControl, iReportParm
    {
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Minimum number of boxes that must be checked; it stays 0, meaning optional, when the
		/// attribute is missing or not a number.
		/// </summary>
		private int Required; // flag if required or not
		private bool RadioButtonStyle; // flag if checkboxes should be acting like radio buttons
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CtrlCheckbox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        public void Initialize(XmlNode Node)
        {
            // @name is mandatory: SelectSingleNode returns null when it is absent, and reading
            // Value then throws.
            this.groupBox1.Text = Node.SelectSingleNode("@name").Value;
            try
            {
                this.Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value);
            }
            catch { }

            try
            {
                this.RadioButtonStyle = Node.SelectSingleNode("@radio").Value == "1" ? true : false;
            }
            catch
            { }

            // x is the top of the next checkbox, dist the gap between boxes, and baseheight the
            // group box height that holds one box.
            int x = 24;
            int dist = 1;
            int baseheight = 32 + 24;
            int i = 0;
            foreach (XmlNode c in Node.SelectNodes("Choice"))
            {
                System.Windows.Forms.CheckBox ch = new System.Windows.Forms.CheckBox();
                ch.Text = c.SelectSingleNode("@name").Value;
                if (this.RadioButtonStyle) ch.CheckedChanged += new EventHandler(UncheckOtherCheckboxes);

                try
                {
                    // A missing @default throws here and is swallowed, leaving the box unchecked;
                    // only "1" checks it.
                    if (c.SelectSingleNode("@default").Value == "1")
                    {
                        ch.Checked = true;
                    }
                }
                catch { }
                groupBox1.Controls.Add(ch);
                ch.Location = new Point(8, x);
                // no need for locating the ycoord
                x = x + ch.Height + dist;
                // full width
                ch.Width = 400;
                // The height uses i before it is incremented, so it covers i+1 boxes: with
                // 24-pixel boxes, the third box (i = 2) sits at y = 24 + 2*25 = 74, the group box
                // becomes 56 + 2*25 = 106 high, and the control is 8 pixels taller at 114.
                this.groupBox1.Size = new Size(groupBox1.Width, baseheight + i * (ch.Height + dist));
                this.Size = new Size(this.Width, baseheight + 8 + i * (ch.Height + dist));
                i++;
            }
        }

        /// <summary>
        /// Keeps at most one box checked by clearing each sibling when a box becomes checked.
        /// Clearing a sibling raises that sibling's CheckedChanged, but it is now unchecked, so the
        /// nested call does nothing.
        /// </summary>
        protected void UncheckOtherCheckboxes(object sender, System.EventArgs e)
        {
            if (this.RadioButtonStyle)
            {
                System.Windows.Forms.CheckBox cb = (System.Windows.Forms.CheckBox)sender;
                if (cb.Checked)
                {
                    // set all the other checkboxes to unchecked
                    foreach (System.Windows.Forms.CheckBox cbs in cb.Parent.Controls)
                    {
                        if (!cbs.Equals(cb))
                        {
                            cbs.Checked = false;
                        }
                    }
                }
            }
        }

		#region iReportParm Members

		public string IsValid() {
			string result = "";
			// Required is a minimum count here: with Required = 2 and one box checked, cnt is 1
			// and the message is returned.
			if (this.Required > 0) {
				int cnt = 0;
				foreach(System.Windows.Forms.Control child in groupBox1.Controls) {
					if (((System.Windows.Forms.CheckBox)child).Checked)
						cnt++;
				}
				if (cnt < this.Required)
                    result = "Must select at least " + this.Required.ToString() + " " + this.groupBox1.Text;
			}
            return result;

		}

		public string GetResult() {
            // Caption and choice names are escaped for XML so that SetResult can load the output.
            string result = "<Parameter name=\"" + System.Security.SecurityElement.Escape(this.groupBox1.Text) + "\">";
			// Boxes are written in the order they were added, each with value "1" or "0".
			foreach(System.Windows.Forms.Control child in groupBox1.Controls) {
                result += "<Choice name=\"" + System.Security.SecurityElement.Escape(child.Text) + "\" value=\"" + (((System.Windows.Forms.CheckBox)child).Checked ? "1" : "0") + "\"/>";
			}
			result += "</Parameter>";
			return result;
		}

        public void SetResult(string Node)
        {
            // Any failure, such as malformed XML or a Choice without @name or @value, ends the
            // whole pass silently, and boxes already set keep their new state.
            try
            {
                XmlDocument n = new XmlDocument();
                // The Parameters root lets the input hold several Parameter fragments and still
                // load as one document.
                n.LoadXml("<Parameters>" + Node + "</Parameters>");

                foreach (XmlNode nodeResult in n.SelectNodes("/Parameters/Parameter/Choice"))
                {
                    String txt = nodeResult.SelectSingleNode("@name").Value.ToString();
                    String val = nodeResult.SelectSingleNode("@value").Value.ToString();
                    foreach (Control child in groupBox1.Controls)
                    {
                        // Choices are matched by caption, and the break stops at the first match,
                        // so with duplicate captions only the first box is updated.
                        if (child.Text == txt)
                        {
                            if (val == "1")
                            {
                                ((CheckBox)child).Checked = true;
                                break;
                            }
                            else
                            {
                                ((CheckBox)child).Checked = false;
                                break;
                            }
                        }
                    }
                }
            }
            catch { } // Fail gracefully
        }
		#endregion
		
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(768, 56);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // CtrlCheckbox
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "CtrlCheckbox";
            this.Size = new System.Drawing.Size(778, 56);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
