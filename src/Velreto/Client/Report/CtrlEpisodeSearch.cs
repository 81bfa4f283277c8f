/*
 * Lets a report user pick one episode through a client search dialog and carries that choice as a
 * report parameter. Initialize reads the label, the required flag and the episode-only flag from a
 * parameter definition node. btnSearch_Click then fills EpisodeID, ResidentID and the two labels,
 * and IsValid, GetResult and SetResult read or restore EpisodeID and the label texts. Initialize
 * should run before a search, since without it EpisodeOnly stays false when it is passed to the
 * dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Xml;

using Velreto.Client.Census;
using Velreto.Client.Common;

namespace Velreto.Client.Report
{
	public class CtrlEpisodeSearch : CustomUserControl, iReportParm
	{
		protected System.Windows.Forms.GroupBox groupBox1;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TextBox txtText;
		private Velreto.Client.Common.VelretoButton btnSearch;
		protected System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblNumber;

		/// <summary>
		/// Only the value 1 makes the episode required; a missing or non-numeric attribute leaves
		/// it at 0.
		/// </summary>
		private int Required;
		/// <summary>
		/// Zero means no episode has been chosen, which is what IsValid tests for.
		/// </summary>
		private int EpisodeID;
		// the chosen episode's resident (ClientContext.ID), for CtrlResidentSelect
		protected int ResidentID;
		private bool EpisodeOnly;

		public CtrlEpisodeSearch()
		{
			InitializeComponent();
		}

		public void Initialize(XmlNode Node)
		{
			groupBox1.Text = Node.SelectSingleNode("@name").Value;
			try
				{ Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value); }
				catch { }

			try
			{
				// Only the exact string "1" sets the flag; a missing attribute throws inside the
				// try and leaves it false.
				if (Node.SelectSingleNode("@episodeonly").Value=="1")
				{ EpisodeOnly = true; }
			}
			catch { }
		}

		public string IsValid()
		{
			string Error = "";

			if (Required==1 && EpisodeID==0)
			{ Error = groupBox1.Text + " required"; }
			
			return Error;
		}

		/// <summary>
		/// The episode number attribute carries the label text as shown, so after picking episode
		/// 42 it holds "Episode #: 42", and SetResult puts that same string back on the label.
		/// </summary>
		public string GetResult()
		{
			// The name, number and client name are XML-escaped so that SetResult can load them back.
			return "<Parameter name=\"" + System.Security.SecurityElement.Escape(groupBox1.Text) + "\" EpisodeID=\"" + EpisodeID.ToString() + "\" EpisodeNumber=\"" + System.Security.SecurityElement.Escape(lblNumber.Text) + "\" EpisodeName=\"" + System.Security.SecurityElement.Escape(lblName.Text) + "\"/>";
		}

		public void SetResult(string Node)
		{
			try
			{
				System.Xml.XmlDocument XmlDoc = new XmlDocument();
				XmlDoc.LoadXml("<Parameters>" + Node + "</Parameters>");

				// Parsing stops at the first missing attribute or malformed input and the error is
				// swallowed, so the remaining fields keep their old values; ResidentID is not read
				// from the XML.
				EpisodeID = Convert.ToInt32(XmlDoc.SelectSingleNode("Parameters/Parameter/@EpisodeID").Value.ToString());
				lblNumber.Text = XmlDoc.SelectSingleNode("Parameters/Parameter/@EpisodeNumber").Value.ToString();
				lblName.Text = XmlDoc.SelectSingleNode("Parameters/Parameter/@EpisodeName").Value.ToString();
			}
			catch { }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblNumber = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.btnSearch = new Velreto.Client.Common.VelretoButton();
			this.txtText = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblNumber);
			this.groupBox1.Controls.Add(this.lblName);
			this.groupBox1.Controls.Add(this.btnSearch);
			this.groupBox1.Controls.Add(this.txtText);
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(768, 48);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// lblNumber
			// 
			this.lblNumber.Location = new System.Drawing.Point(566, 19);
			this.lblNumber.Name = "lblNumber";
			this.lblNumber.Size = new System.Drawing.Size(196, 16);
			this.lblNumber.TabIndex = 4;
			// 
			// lblName
			// 
			this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblName.Location = new System.Drawing.Point(263, 19);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(297, 16);
			this.lblName.TabIndex = 3;
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnSearch
			// 
			this.btnSearch.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSearch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSearch.Icon = "";
			this.btnSearch.Location = new System.Drawing.Point(182, 14);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(75, 23);
			this.btnSearch.TabIndex = 2;
			this.btnSearch.Text = "Search";
			this.btnSearch.UseVisualStyleBackColor = false;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// txtText
			// 
			this.txtText.Location = new System.Drawing.Point(8, 16);
			this.txtText.MaxLength = 100;
			this.txtText.Name = "txtText";
			this.txtText.Size = new System.Drawing.Size(168, 20);
			this.txtText.TabIndex = 1;
			// 
			// CtrlEpisodeSearch
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "CtrlEpisodeSearch";
			this.Size = new System.Drawing.Size(778, 56);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			FormClientSearch f = new FormClientSearch(txtText.Text, EpisodeOnly);

			// The dialog is shown only when the form's context holds no episode right after
			// construction; if it already holds one, that episode is taken without a dialog.
			if (f.SearchContext.EpisodeID==0)
			{
				f.StartPosition = FormStartPosition.CenterParent;
				f.ShowDialog(this.ParentForm);
			}

			// Nothing changes unless an episode was picked, so closing the dialog without one
			// keeps the previous choice.
			if (f.SearchContext.EpisodeID>0)
			{
				EpisodeID = f.SearchContext.EpisodeID;
				ResidentID = f.SearchContext.ID;
				lblNumber.Text = "Episode #: " + f.SearchContext.EpisodeNumber;
				lblName.Text = f.SearchContext.LastName + " , " + f.SearchContext.FirstName;
			}
		}
	}
}
