/*
 * Lets the user pick a care plan meeting as a report parameter and serializes the choice as a
 * Parameter XML element. Initialize reads the caption and the required flag from a definition
 * node. The Select button sets MeetingID, MeetingTitle and MeetingDate from a dialog loaded at
 * runtime through reflection. GetResult writes those fields out, SetResult restores them from
 * saved XML, and IsValid checks whether a meeting is present.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Velreto.Client.Report
{
	/// <summary>
	/// Report parameter control for selecting a care plan meeting.
	/// </summary>
	public class CtrlCPMeetingSelector : System.Windows.Forms.UserControl , iReportParm
	{
		private System.Windows.Forms.GroupBox groupBox1;
		
		/// <summary>
		/// -999 means no meeting is selected; IsValid and btnSelect_Click both test for this value.
		/// </summary>
		private int MeetingID = -999;
        private string MeetingTitle;
        private DateTime MeetingDate;
        /// <summary>
        /// Only the value 1 makes the parameter mandatory in IsValid.
        /// </summary>
        private int Required;
        private System.Windows.Forms.TextBox txtValue;
        private Velreto.Client.Common.VelretoButton btnSelect;
        private System.ComponentModel.Container components;

		public CtrlCPMeetingSelector()
		{
			
			InitializeComponent();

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

        public void Initialize(XmlNode Node) 
		{
            groupBox1.Text =  Node.SelectSingleNode("@name").Value; 
            
            try
            {
                // If the required attribute is missing or not numeric, the exception is swallowed
                // and Required keeps its previous value, which starts at 0.
                Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value);
            }
            catch { }
            
            txtValue.Text = "";
            
		}

		public string IsValid()
		{
            string strErrorMessage = "";

            // An empty string means valid; for example, a parameter named "Meeting" that is
            // required with nothing selected returns "Meeting required".
            if (Required  == 1 && MeetingID == -999)
            {
                strErrorMessage = groupBox1.Text + " required";
            }
			return strErrorMessage;
		}

		public string GetResult() 
		{
            string strMeetingID = "";
            string strMeetingTitle = "";
            string strMeetingDate = "";

            strMeetingID = MeetingID.ToString();
            strMeetingTitle = MeetingTitle;
            // Seconds are not written, and hours use the 12-hour clock with the AM/PM designator
            // after a colon.
            strMeetingDate = MeetingDate.ToString("MM/dd/yyyy hh:mm:tt");

            // Only the name and title are escaped for attribute use; the ID and date are written
            // unescaped.
            return "<Parameter name=\"" + System.Security.SecurityElement.Escape(groupBox1.Text) + "\" MeetingID=\"" + strMeetingID + "\" MeetingTitle=\"" + System.Security.SecurityElement.Escape(strMeetingTitle) + "\" MeetingDate=\"" + strMeetingDate + "\"/>"; 
		}

		public void SetResult(string Node) 
		{
            try
            {
                XmlDocument doc = new XmlDocument();
                // The fragment is wrapped in a root element so that the Parameter element produced
                // by GetResult can be queried by path.
                doc.LoadXml("<Parameters>" + Node + "</Parameters>");
               
                
                // A missing attribute or a parse failure jumps to the catch, which keeps any
                // fields already assigned and leaves the text box unchanged.
                MeetingID = Convert.ToInt32(doc.SelectSingleNode("Parameters/Parameter/@MeetingID").Value.ToString());
                MeetingTitle = doc.SelectSingleNode("Parameters/Parameter/@MeetingTitle").Value.ToString();
                MeetingDate = DateTime.Parse(doc.SelectSingleNode("Parameters/Parameter/@MeetingDate").Value.ToString());

                

                txtValue.Text = MeetingTitle;
            }
            catch { }

		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.btnSelect = new Velreto.Client.Common.VelretoButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtValue);
            this.groupBox1.Controls.Add(this.btnSelect);
            this.groupBox1.Location = new System.Drawing.Point(5, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(768, 48);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(8, 16);
            this.txtValue.Name = "txtValue";
            this.txtValue.ReadOnly = true;
            this.txtValue.Size = new System.Drawing.Size(240, 20);
            this.txtValue.TabIndex = 3;
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Icon = "";
            this.btnSelect.Location = new System.Drawing.Point(254, 14);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.ReadOnlyDisabled = false;
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "Select";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // CtrlCPMeetingSelector
            // 
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Name = "CtrlCPMeetingSelector";
            this.Size = new System.Drawing.Size(778, 56);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        private void btnSelect_Click(object sender, EventArgs e)
        {


            // The path is relative to the current working directory; the form's public Initialize
            // is called before it is shown modally.
            Assembly dll = Assembly.LoadFrom("dlls/Velreto.Client.dll");
            Type type = dll.GetType("Velreto.Client.CarePlan.FormMeetingSelect");

            Object obj = Activator.CreateInstance(type);
            Form frm = (Form)obj;
            type.InvokeMember("Initialize", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, obj, null);

            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this.ParentForm);

            // After the dialog closes, its public fields are read; -999 clears the display but
            // keeps the earlier title and date.
            MeetingID =  (int)type.InvokeMember("iMeetingID", System.Reflection.BindingFlags.GetField | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, obj, null);

            if (MeetingID == -999)
            {
                txtValue.Text = "";
                return;
            }
            MeetingTitle = (string)type.InvokeMember("strTitle", BindingFlags.GetField | BindingFlags.Public | BindingFlags.Instance, null, obj, null);
            MeetingDate  = (DateTime)type.InvokeMember("MeetingDate", BindingFlags.GetField | BindingFlags.Public | BindingFlags.Instance, null, obj, null);

            txtValue.Text = MeetingTitle;
        }

     
	}
}
