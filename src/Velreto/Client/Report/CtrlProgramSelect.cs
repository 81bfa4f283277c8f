/*
 * Lets a report user pick one program and writes it as a report parameter. Initialize reads
 * whether "All Programs" is allowed and sets the default value. The button fetches the program
 * catalog once and opens a selection dialog with the current program preselected, then stores the
 * choice. IsValid, GetResult and SetResult work on the stored ID and description.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Security;

using Velreto.Server;
using Velreto.Client.Common;

namespace Velreto.Client.Report
{
    public partial class CtrlProgramSelect : CustomUserControl, iReportParm
    {

        private VelretoButton btnSelect;
        private string Program_ID;
        private string Description;
        private DataSet dsProg; 
        /// <summary>
        /// Value of the allowall attribute: 1 offers "All Programs" and starts with it, while 0
        /// makes a program required. It keeps its earlier value (0 at first) when the attribute is
        /// missing or not a number.
        /// </summary>
        private int AllowAll;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtValue;

        public CtrlProgramSelect()
        {
            InitializeComponent();
        }


        public void Initialize(XmlNode Node)
        {
            try
            {
                AllowAll = Convert.ToInt32(Node.SelectSingleNode("@allowall").Value);
            }
            catch
            {
                // do nothing
            }

            // The title starts without this text, so the defaults are set only on the first call,
            // and later calls keep the current selection.
            if (groupBox1.Text != "Program")
            {
                groupBox1.Text = "Program";
                if (AllowAll == 1)
                {
                    txtValue.Text = "All Programs";
                    Program_ID = "";
                    Description = "All Programs";
                }
                else
                {
                    txtValue.Text = "";
                    Program_ID = "";
                    Description = "";
                }
            }
        }

        public string IsValid()
        {
            string ValidError = "";

            // A program is required only when AllowAll is 0. The "All Programs" default has an
            // empty ID and passes when AllowAll is 1.
            if (AllowAll == 0 && Program_ID == "")
            {
                ValidError = "Program required";
            }

            return ValidError;
        }

        public string GetResult()
        {
            return "<Parameter name=\"" + SecurityElement.Escape(groupBox1.Text) + "\" Program_ID=\"" + SecurityElement.Escape(Program_ID) + "\" Description=\"" + SecurityElement.Escape(Description) + "\"/>";
        }
        public void SetResult(string Node)
        {
            try
            {
                XmlDocument xd = new XmlDocument();
                xd.LoadXml("<Parameters>" + Node + "</Parameters>");
                // Reads only the Parameter named "Program", which is the title Initialize sets. A
                // missing attribute throws and is swallowed; if only Description is missing,
                // Program_ID has already been updated.
                Program_ID = xd.SelectSingleNode("/Parameters/Parameter[@name='Program']/@Program_ID").Value.ToString();
                Description = xd.SelectSingleNode("/Parameters/Parameter[@name='Program']/@Description").Value.ToString();
                txtValue.Text = Description;
            }
            catch
            {
                // do nothing
            }
        }


        private void btnSelect_Click(object sender, EventArgs e)
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            Velreto.Server.Client client = new Velreto.Server.Client();
            if (dsProg == null)
            {
                dsProg = client.GetAllPrograms(sc.GenerateKey());

                // Because the insert sits inside the null check, the "All Programs" row is added
                // once, at the top of the cached list.
                if (AllowAll == 1)
                {
                    DataRow newRow = dsProg.Tables["Program"].NewRow();
                    newRow["Description"] = "All Programs";
                    newRow["Program_ID"] = "";
                    dsProg.Tables["Program"].Rows.InsertAt(newRow, 0);
                }
            }

            frmProgramSelect frm = new frmProgramSelect();
            frm.Initialize(dsProg.Tables["Program"], null);
            // An empty ID, as with "All Programs", means nothing is preselected; any other stored
            // ID is parsed as a Guid.
            if (Program_ID.Length > 0)
            {
                List<Guid> ProgramIDs = new List<Guid>();
                ProgramIDs.Add(new Guid(Program_ID));
                frm.SetPrograms(ProgramIDs);
            }
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this.ParentForm);
            if (frm.DialogResult == DialogResult.OK)
            {
                Guid ProgramID = frm.Program_ID;
                Program_ID = ProgramID.ToString();
                Description = frm.ProgramDescription;
                txtValue.Text = Description;
            }
        }
    }
}
