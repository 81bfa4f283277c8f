/*
 * Builds one note block from an XML node. The title comes from the node name, and the text from
 * its note children or, if there are none, from the node's own text. Every substring matching the
 * code pattern becomes a link whose data is that code, and the control's height is set from the
 * line count. Clicking a link raises mOnClick with the code.
 */
using System;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace Velreto.Client.Census
{
	/// <summary>
	/// One note block of the tabular browser's notes panel (a description, includes, code first,
	/// use additional code, excludes1 or excludes2 node): a title and the note lines, with every
	/// code in the text as a link. Clicking a link raises mOnClick with the code.
	/// </summary>
	public class ctlDiagNoteTitle : UserControl
	{
		/// <summary>
		/// Matches a capital letter, a digit and a digit or letter at a word start, optionally
		/// followed by a dot, up to four characters and a hyphen; this catches "E11.65" and
		/// "J45.-".
		/// </summary>
		private static readonly Regex CodePattern = new Regex(@"\b[A-Z][0-9][0-9A-Z](\.[0-9A-Z]{0,4}-?)?");
		private Label lblTitle;
		private LinkLabel lnkNotes;

		public delegate void DiagLinkClickHandler(Object ControlField, LinkEventArgs e);
		public event DiagLinkClickHandler mOnClick;

		public ctlDiagNoteTitle()
		{
			this.lblTitle = new Label();
			this.lnkNotes = new LinkLabel();
			this.lblTitle.Dock = DockStyle.Top;
			this.lblTitle.Font = new Font(this.Font, FontStyle.Bold);
			this.lblTitle.Height = 18;
			this.lnkNotes.Dock = DockStyle.Fill;
			this.lnkNotes.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNotes_LinkClicked);
			this.Controls.Add(this.lnkNotes);
			this.Controls.Add(this.lblTitle);
			this.Height = 40;
		}

		public void Initialize(XmlNode xn)
		{
			lblTitle.Text = Title(xn.Name);
			StringBuilder sb = new StringBuilder();
			XmlNodeList notes = xn.SelectNodes("./note");
			if (notes.Count == 0)
				sb.Append(xn.InnerText);
			foreach (XmlNode note in notes)
			{
				// Notes are joined with CRLF, so each one starts its own line.
				if (sb.Length > 0) { sb.Append("\r\n"); }
				sb.Append(note.InnerText);
			}
			lnkNotes.Text = sb.ToString();
			// Cleared first so the only links are the matches added below.
			lnkNotes.Links.Clear();
			foreach (Match m in CodePattern.Matches(lnkNotes.Text))
			{
				lnkNotes.Links.Add(m.Index, m.Length, m.Value);
			}
			int lines = lnkNotes.Text.Split('\n').Length;
			// Height is the title plus one text line per '\n'-separated line; with 3 lines and a
			// font height of 13 it comes to 18 + 3 × 15 + 4 = 67.
			this.Height = lblTitle.Height + lines * (this.Font.Height + 2) + 4;
		}

		private static string Title(string name)
		{
			switch (name)
			{
				case "desc": return "Description";
				case "includes": return "Includes";
				case "inclusionTerm": return "Inclusion Terms";
				case "codeFirst": return "Code First";
				case "useAdditionalCode": return "Use Additional Code";
				case "codeAlso": return "Code Also";
				case "excludes1": return "Excludes 1";
				case "excludes2": return "Excludes 2";
				// An unknown node name is used as the title unchanged.
				default: return name;
			}
		}

		private void lnkNotes_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// LinkData holds the matched code stored when the link was added in Initialize.
			if (mOnClick != null) { mOnClick(this, new LinkEventArgs((string)e.Link.LinkData)); }
		}
	}
}
