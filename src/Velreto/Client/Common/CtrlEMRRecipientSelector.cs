/*
 * Lets the user pick message recipients from two checkbox lists, roles on the left and users on
 * the right, filled with the facility's users and roles from the server. Initialize does the full
 * load once, or again when forced, and checks any IDs found in a preselection table. Calls without
 * a reload only check the given IDs in the lists already loaded. GetSelectedValues turns the
 * checked keys back into rows shaped like the server's Users table, and GetSelectedValuesXml
 * serialises them. An optional overlay can cover the user list until the user asks to show it.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Xml;

using Telerik.WinControls.Primitives;

namespace Velreto.Client.Common
{
    public partial class CtrlEMRRecipientSelector : UserControl
    {
        const int CBL_MARGIN_PXL = 5;

        /// <summary>
        /// Empty copy of the server's Users table, set on each full load. GetSelectedValues clones
        /// it, so a load must happen before selections are read.
        /// </summary>
        DataTable mtblStructure;

        /// <summary>
        /// Applied only during a full load in Initialize, so it must be set before that call.
        /// </summary>
        string mstrHideUsersMessage = string.Empty;

        public CtrlEMRRecipientSelector()
        {
            InitializeComponent();
        }

        #region Properties

        public bool HasSelectedValues
        {
            get
            {
                int llngCount = cblRoles.GetCheckedKeys().Count + cblUsers.GetCheckedKeys().Count;
                return llngCount > 0;
            }
        }

        /// <summary>
        /// The preselection path in Initialize resets both flags, so applying saved values does not
        /// count as a change.
        /// </summary>
        public bool HasChanged
        {
            get
            {
                return cblRoles.HasChanged | cblUsers.HasChanged;
            }
        }

        public string HideUsersMessage
        {
            get
            {
                return mstrHideUsersMessage;
            }
            set
            {
                // Trimmed, so a message of only spaces counts as empty and leaves the user list
                // uncovered; a null value throws here.
                mstrHideUsersMessage = value.Trim();
            }
        }

        #endregion

        public void Initialize()
        {
            Initialize(null, false);
        }

        public void Initialize(DataTable pdtPreSelected, bool pblnForceReload)
        {
            // A full load runs when the users list is still empty or a reload is forced. Otherwise
            // only the preselection is applied.
            if (cblUsers.Count == 0 | pblnForceReload)
            {
                //only load complete list once...
                DataSet lds = new Velreto.Server.EMR().EMRWFGetFacilityUsers(((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

                // Clone copies the columns without the rows, giving GetSelectedValues the ID and
                // Name shape it fills.
                mtblStructure = lds.Tables["Users"].Clone();

                cblUsers.Clear();
                cblRoles.Clear();

                bool lblnSelected = false;
                foreach (DataRow ldr in lds.Tables["Users"].Rows)
                {
                    lblnSelected = false;
                    if (pdtPreSelected != null)
                    {
                        // Single quotes are doubled for the DataTable filter syntax, so an ID of
                        // O'B becomes the filter ID='O''B'.
                        lblnSelected = pdtPreSelected.Select("ID='" + ldr["ID"].ToString().Replace("'", "''") + "'").Length > 0;
                    }
                    cblUsers.AddItem(ldr["Name"].ToString(), false, lblnSelected, ldr["ID"].ToString(), "");
                }

                foreach (DataRow ldr in lds.Tables["Roles"].Rows)
                {
                    lblnSelected = false;
                    if (pdtPreSelected != null)
                    {
                        lblnSelected = pdtPreSelected.Select("ID='" + ldr["ID"].ToString().Replace("'", "''") + "'").Length > 0;
                    }
                    cblRoles.AddItem(ldr["Name"].ToString(), false, lblnSelected, ldr["ID"].ToString(), "");
                }

                pnlHideUsers.Visible = mstrHideUsersMessage.Length > 0;
                lblHideUsersMessage.Text = mstrHideUsersMessage;
            }
            else
            {
                if (pdtPreSelected != null)
                {
                    // Each ID is set on both lists, since the table does not say whether it is a
                    // role or a user.
                    foreach (DataRow ldr in pdtPreSelected.Rows)
                    {
                        cblUsers.SetChecked(ldr["ID"].ToString(), true);
                        cblRoles.SetChecked(ldr["ID"].ToString(), true);
                    }
                    // Cleared so these checks made in code do not make HasChanged report true.
                    cblRoles.HasChanged = false;
                    cblUsers.HasChanged = false;
                }
            }
        }

        

        /// <summary>
        /// Roles are added before users, each row taking the checked key as ID and the item's label
        /// as Name. With nothing checked, the result is an empty table.
        /// </summary>
        public DataTable GetSelectedValues()
        {
            DataTable ldt = mtblStructure.Clone();

            DataRow ldr;

            List<string> llstr = cblRoles.GetCheckedKeys();

            for (int i = 0; i < llstr.Count; i++)
            {
                ldr = ldt.NewRow();
                ldr["ID"] = llstr[i];
                ldr["Name"] = cblRoles.GetLabel(llstr[i].ToString());
                ldt.Rows.Add(ldr);
            }

            llstr = cblUsers.GetCheckedKeys();

            for (int i = 0; i < llstr.Count; i++)
            {
                ldr = ldt.NewRow();
                ldr["ID"] = llstr[i];
                ldr["Name"] = cblUsers.GetLabel(llstr[i].ToString());
                ldt.Rows.Add(ldr);
            }

            return ldt;
        }

        public XmlDocument GetSelectedValuesXml()
        {
            DataTable ldt = GetSelectedValues();
            XmlDocument lxDoc = new XmlDocument();
            StringBuilder lsbXml = new StringBuilder();
            XmlWriter xmlWriter = XmlWriter.Create(lsbXml);
            ldt.WriteXml(xmlWriter);
            lxDoc.LoadXml(lsbXml.ToString());
            return lxDoc;
        }

        /// <summary>
        /// At the designer size of 420 by 263, each list becomes (420 - 20) / 2 = 200 wide, and the
        /// users list starts at 3 + 200 + 10 = 213. Both lists are 263 - 25 - 5 = 233 tall, and the
        /// roles button sits at 3 + 200 - 92 = 111.
        /// </summary>
        private void CtrlEMRRecipientSelector_Resize(object sender, EventArgs e)
        {
            cblRoles.Width = (this.Width - CBL_MARGIN_PXL * 4) / 2;
            cblUsers.Width = cblRoles.Width;
            cblUsers.Left = cblRoles.Left + cblRoles.Width + 10;
            lblUsers.Left = cblUsers.Left - CBL_MARGIN_PXL;
            cblRoles.Height = this.Height - cblRoles.Top - CBL_MARGIN_PXL;
            cblUsers.Height = cblRoles.Height;
            btnAllRoles.Left = cblRoles.Left + cblRoles.Width - btnAllRoles.Width;
            btnAllUsers.Left = cblUsers.Left + cblUsers.Width - btnAllUsers.Width;

            // The overlay spans from the users label to the right edge at full height, covering
            // the user list and its button.
            pnlHideUsers.Left = lblUsers.Left;
            pnlHideUsers.Width = this.Width - lblUsers.Left;
            pnlHideUsers.Height = this.Height;
            lblHideUsersMessage.Left = CBL_MARGIN_PXL;
            lblHideUsersMessage.Width = pnlHideUsers.Width - 10;
            btnShowUsers.Width = pnlHideUsers.Width - 10;
            btnShowUsers.Left = CBL_MARGIN_PXL;
        }

        private void btnAllRoles_Click(object sender, EventArgs e)
        {
            // The button text is the toggle state, and it must read exactly "check all" for a
            // click to check every item.
            if (btnAllRoles.Text == "check all")
            {
                cblRoles.CheckAll();
                btnAllRoles.Text = "check none";
            }
            else
            {
                cblRoles.ClearChecked();
                btnAllRoles.Text = "check all";
            }
        }

        private void btnAllUsers_Click(object sender, EventArgs e)
        {
            if (btnAllUsers.Text == "check all")
            {
                cblUsers.CheckAll();
                btnAllUsers.Text = "check none";
            }
            else
            {
                cblUsers.ClearChecked();
                btnAllUsers.Text = "check all";
            }
        }

        private void btnShowUsers_Click(object sender, EventArgs e)
        {
            pnlHideUsers.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
