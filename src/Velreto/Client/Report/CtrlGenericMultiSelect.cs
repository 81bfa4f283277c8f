using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Security;
using System.Windows.Forms;
using System.Xml;

namespace Velreto.Client.Report
{
	/// <summary>
	/// Builds one checkbox per Choice child and grows to fit them.
	/// </summary>
	public class CtrlGenericMultiSelect : Common.CustomUserControl, iReportParm
	{
		/// <summary>
		/// This is the vertical pitch in pixels between checkboxes, and also the growth per choice.
		/// </summary>
		private const int CTL_SPACING = 23;
		private bool mblnRequired = false;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox gpFieldName;

		public CtrlGenericMultiSelect()
		{
			InitializeComponent();
		}
		/// <summary>
		/// This is a generic method to initialize the control.
		/// </summary>
		/// <param name="pnodParam"></param>
		public virtual void Initialize(XmlNode pnodParam)
		{
			gpFieldName.Text = pnodParam.SelectSingleNode("@name").Value;
			try
			{
				// Only the exact string "1" makes the parameter required. A missing attribute
				// leaves it optional.
				mblnRequired = pnodParam.SelectSingleNode("@required").Value == "1";
			}
			catch
			{}

			// Boxes start at (24,17), and each one sits 23 px below the last. Width leaves a 24 px
			// margin each side, so 768 − 48 = 720. Three choices grow the group box from 21 to 90
			// px.
			int iXLoc = 24;
			int iYLoc = 17;
			foreach (XmlNode nod in pnodParam.SelectNodes("Choice"))
			{
				Height = Height+ CTL_SPACING;
				gpFieldName.Height = gpFieldName.Height + CTL_SPACING;

				
				CheckBox chb = new CheckBox();
				chb.Width = gpFieldName.Width - iXLoc*2;

				//Get the name to send back (required for check/uncheck)
				XmlNode xnAttrib = nod.SelectSingleNode("@name");
				// The name becomes an XML attribute in GetResult and an XPath step in SetResult,
				// so it must be a valid XML name and unique. The label changes only the display
				// text.
				chb.Name = xnAttrib.Value;
				chb.Text = xnAttrib.Value;

				//Get the label to put on the check box
				xnAttrib = nod.SelectSingleNode("@label");
				if ( xnAttrib != null )
					chb.Text = xnAttrib.Value;

				//Get whether the option is to be checked < default not checked
				xnAttrib = nod.SelectSingleNode("@checked");
				// The attribute's presence alone checks the box, so checked="0" also checks it.
				if ( xnAttrib != null )
					chb.Checked = true;

				chb.Location = new System.Drawing.Point(iXLoc, iYLoc);
				gpFieldName.Controls.Add(chb);
				iYLoc = iYLoc + CTL_SPACING;
			}
		}

		public string IsValid()
		{
			StringBuilder sbResult = new StringBuilder();
			//if it required ensure that at least one is checked
			if ( mblnRequired )
			{
				bool blnHasAnswer = false;
				// The cast assumes every control in the group box is a CheckBox.
				foreach (Control ctl in gpFieldName.Controls)
					blnHasAnswer |= ((CheckBox)ctl).Checked;
				if( !blnHasAnswer )
					sbResult.Append(gpFieldName.Text + ": At least one choice from " + gpFieldName.Text + " is required"); 
			}
			return sbResult.ToString();
		}


		public string GetResult()
		{
			StringBuilder sbChoices = new StringBuilder();
			StringBuilder sbResult = new StringBuilder();
			int iChecked = 0;

			//Start the parameter
			sbResult.Append("<Parameter name=\"" + SecurityElement.Escape(gpFieldName.Text) + "\" ");
			//Add the boolean results of each checkbox
			foreach(Control ctl in gpFieldName.Controls )
			{
				CheckBox chb = (CheckBox)ctl;

				//Put the flag in the node for the server to use
				sbResult.Append(chb.Name + "=\"" + chb.Checked.GetHashCode().ToString() + "\" ");

				//add checked to choices for the textbox value
				if ( chb.Checked )
				{
					iChecked ++;
					if ( sbChoices.Length > 0 )
						sbChoices.Append(", ");
					sbChoices.Append(chb.Text);
				}
			}

			//Handle display of "All" & "None"
			if ( iChecked == 0 )
				sbChoices.Append("None");
			else if ( iChecked == gpFieldName.Controls.Count )
			{
				sbChoices.Length = 0;
				sbChoices.Append("All");
			}

            sbResult.Append(" textvalue=\"" + SecurityElement.Escape(sbChoices.ToString()) + "\" />");

            return sbResult.ToString();
		}

		public void SetResult(string pstrNode)
		{
			try
			{
				XmlDocument xmlResult = new XmlDocument();
				xmlResult.LoadXml("<Parameters>" + pstrNode + "</Parameters>");
				foreach (Control ctl in gpFieldName.Controls)
				{
					CheckBox chb = (CheckBox)ctl;
					//Get the name of the attribute
					XmlNode xnAttrib = xmlResult.SelectSingleNode(@"Parameters/Parameter/@" + chb.Name );
					if ( xnAttrib != null )
						chb.Checked = xnAttrib.Value == "1";
				}
			}
			catch
			{}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gpFieldName = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// gpFieldName
			// 
			this.gpFieldName.Location = new System.Drawing.Point(8, 0);
			this.gpFieldName.Name = "gpFieldName";
			this.gpFieldName.Size = new System.Drawing.Size(768, 21);
			this.gpFieldName.TabIndex = 2;
			this.gpFieldName.TabStop = false;
			// 
			// CtrlGenericMultiSelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gpFieldName);
			this.Name = "CtrlGenericMultiSelect";
			this.Size = new System.Drawing.Size(778, 27);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
