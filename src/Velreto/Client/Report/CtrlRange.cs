/*
 * Builds a report parameter control with one numbered row of From and To text boxes per range,
 * prefilled from the current facility's aging range XML held in the cache. It also validates the
 * entries, writes them out as a Parameter XML fragment and reloads them from one. Initialize must
 * run first, because it reads the limits from the parameter node and fills htControl. IsValid,
 * GetResult and SetResult then look each box up in htControl by "F" or "T" plus the range number.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;

namespace Velreto.Client.Report
{
	public class CtrlRange : CustomUserControl , iReportParm
	{
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components=null;
		/// <summary>
		/// Minimum number of filled ranges; stays 0 when the node has no usable minrange attribute.
		/// </summary>
		private int MinRange;
		/// <summary>
		/// Number of rows built and scanned by every method; defaults to 10.
		/// </summary>
		private int MaxRange=10;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Maps names such as "F3" and "T3" to the From and To boxes of range 3.
		/// </summary>
		private System.Collections.Hashtable htControl;
		/// <summary>
		/// Zero, the default, turns on the overlap check in IsValid.
		/// </summary>
		private int allowOverLap;

		public CtrlRange()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		#region ReportParm Interface 

		public void Initialize(System.Xml.XmlNode Node) 
		{
			// The group box caption doubles as the parameter name in messages and in the XML
			// result.
			groupBox1.Text = Node.SelectSingleNode("@name").Value;
			try
			{
				// A missing or non-numeric attribute is swallowed and the default is kept.
				MinRange=Convert.ToInt32(Node.SelectSingleNode("@minrange").Value);
			}
			catch
			{
			}
			try
			{
				MaxRange=Convert.ToInt32(Node.SelectSingleNode("@maxrange").Value);
			}
			catch
			{
			}
            int MaxLength = 5;
            try
            {
                MaxLength = Convert.ToInt32(Node.SelectSingleNode("@maxlength").Value);
            }
            catch
            {
            }
			try
			{
				allowOverLap=Convert.ToInt32(Node.SelectSingleNode("@allowoverlap").Value);
			}
			catch
			{
				allowOverLap=0;
			}
			// Starting y position of the first row, below the From/To header labels at y=16.
			int i=32;
			int inc=5;
			int slack=40;
			htControl= new Hashtable();

			// Get the Organization Unit information.
			int FacilityID = ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
			DataTable dt = ((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Tables["FacilityAttribute"].Copy();
			// Only an exact single match for the current org unit is used; otherwise an empty root
			// leaves every box blank.
			DataView dv = new DataView(dt,"FacilityID = " + FacilityID,"",DataViewRowState.CurrentRows);
			XmlDocument xd = new XmlDocument();
			if (dv.Count == 1) 
				xd.LoadXml(dv[0]["AgingRange"].ToString());
			else
				xd.LoadXml("<AgingRanges />");

			for (int t=1; t<= MaxRange ; t++) 
			{
				Label l =new Label();
				l.Text = "Range " + t.ToString();
				// Looked up by the label text, e.g. "Range 3".
				XmlNode xn = xd.DocumentElement.SelectSingleNode("AgingRange[@name='" + l.Text + "']");
				groupBox1.Controls.Add(l);
				l.Location=new System.Drawing.Point(16,i);
				l.Width=85;
				TextBox tb1 = new TextBox();
				tb1.Name = "F" + t.ToString();
				if (xn != null)
					tb1.Text = xn.Attributes["low"].Value;
				tb1.MaxLength = MaxLength;
				groupBox1.Controls.Add(tb1);
				tb1.Location = new System.Drawing.Point(104,i);
				htControl.Add(tb1.Name,tb1);

				TextBox tb2 = new TextBox();
				tb2.Name = "T" + t.ToString();
				if (xn != null)
					tb2.Text = xn.Attributes["hi"].Value;
				tb2.MaxLength = MaxLength;
				groupBox1.Controls.Add(tb2);
				tb2.Location= new System.Drawing.Point(224, i);
				htControl.Add(tb2.Name,tb2);

				i+=inc + tb2.Height;
				// If a box is 20 pixels high, after row 2 the group box is 40 + 2*25 = 90 pixels
				// tall.
				groupBox1.Size = new System.Drawing.Size(groupBox1.Width,slack + t * (inc + tb2.Height ));
				this.Size = new System.Drawing.Size(this.Width,slack + 8 + t * (inc + tb2.Height));
			}
		}
		
		public string IsValid()
		{
			string Result = "";
			int NumObs=0;
			bool Blank = false;
			bool Gap=false;
			bool EndFound=false;
			bool OrderError=false;

			DataRow dr;
			DataTable dt = new DataTable();
			dt.Columns.Add("ID", System.Type.GetType("System.Int32"));
			dt.Columns.Add("To", System.Type.GetType("System.Int32"));
			dt.Columns.Add("From", System.Type.GetType("System.Int32"));

			for (int t=1; t<= MaxRange ; t++) 
			{

				TextBox tbt =(TextBox)htControl["T" + t.ToString()];
				TextBox tbf =(TextBox)htControl["F" + t.ToString()];
				// A fully empty row sets Blank, and any filled row after it sets Gap.
				if (tbt.Text.Length==0 && tbf.Text.Length==0)
					Blank = true;
				else
				{
					try
					{
						// A filled row after one with an empty To means the open-ended range is
						// not last.
						if (EndFound)
							OrderError=true;
						// A bad number jumps to the catch; Result is overwritten, so only the last
						// invalid range is reported.
						Convert.ToInt32(tbf.Text);
						dr = dt.NewRow();
						dr["ID"]=t;
						dr["From"]=Convert.ToInt32(tbf.Text);
						if (tbt.Text.Length>0)
						{
							Convert.ToInt32(tbt.Text);
							dr["To"]=Convert.ToInt32(tbt.Text);
						}
						else
						{
							EndFound=true;
							// An empty To is stored as 9999, so the overlap test treats the range
							// as reaching that value.
							dr["To"]=9999;
						}

						dt.Rows.Add(dr);

						if (Blank)
							Gap=true;
						NumObs++;
					}
					catch
					{
						Result = "Invalid " + groupBox1.Text +  " Range " + t.ToString() +"\r\n";
					}
				}
			}
			// Checks run in priority order, and only the first failure is returned.
			if (Result.Length==0)
			{
				if (Gap)
					Result=groupBox1.Text + " ranges must be entered from top to bottom";
				else
					if (NumObs<MinRange)
					Result=groupBox1.Text + " requires at least " + MinRange.ToString() +" range" + (MinRange==1 ? "": "s");
				else
					if (OrderError)
					Result=groupBox1.Text + " max range must be last";
				else
					if (allowOverLap==0)
				{
					foreach (DataRow r1 in dt.Rows)
					{
						// Gap was rejected earlier, so filled rows start at Range 1 with no holes
						// and index i equals the ID; that skips self-comparison. E.g. 0-30 and
						// 30-60 overlap because 30 lies in both.
						for (int i=1 ; i <= dt.Rows.Count ; i++)
						{
							dr=dt.Rows[i-1]; // because rows are 0 based not one based
							if (i!=(int)r1["ID"])
							{
								if ((((int)dr["To"]>=(int)r1["From"]) && ((int)dr["To"]<=(int)r1["To"])) || 
									(((int)dr["From"]>=(int)r1["From"]) && ((int)dr["From"]<=(int)r1["To"])))
								{
									Result = groupBox1.Text + " ranges can not overlap.";
									// Leaves only the inner loop.
									break;
								}
							}
						}
					}
				}
			}
			return Result;
		}

		public string GetResult() 
		{
			string s="<Parameter name=\"" + System.Security.SecurityElement.Escape(groupBox1.Text) + "\">";
            for (int t = 1; t <= MaxRange; t++)
            {

                TextBox tbt = (TextBox)htControl["T" + t.ToString()];
                TextBox tbf = (TextBox)htControl["F" + t.ToString()];
                // Rows with an empty From are omitted; To may be written empty.
                if (tbf.Text.Length > 0)
                    s += "<Range number=\"" + t.ToString() + "\" to=\"" + tbt.Text + "\" from=\"" + tbf.Text + "\"/>";
            }
			s+= "</Parameter>";
			return(s);				
		}
		public void SetResult(string Node)
		{
			try
			{
				XmlDocument xd = new XmlDocument();
				// Wrapping the fragment in a root lets it parse; any error stops the remaining
				// rows silently.
				xd.LoadXml("<Parameters>" + Node + "</Parameters>");
				foreach(XmlNode xn in xd.SelectNodes("Parameters/Parameter/Range"))
				{
					((TextBox)htControl["T" + xn.SelectSingleNode("@number").Value.ToString()]).Text = xn.SelectSingleNode("@to").Value.ToString();
					((TextBox)htControl["F" + xn.SelectSingleNode("@number").Value.ToString()]).Text = xn.SelectSingleNode("@from").Value.ToString();
				}
			}
			catch
			{};
		}

		#endregion 
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null)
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
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																																						this.label3,
																																						this.label2});
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(768, 40);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(104, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "From";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(224, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 16);
			this.label3.TabIndex = 2;
			this.label3.Text = "To";
			// 
			// CtrlRange
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																	this.groupBox1});
			this.Name = "CtrlRange";
			this.Size = new System.Drawing.Size(778, 48);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
