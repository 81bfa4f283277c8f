/*
 * Builds right-click menus that list reasons an EMR order was not administered, and holds a small
 * set and document-type pairing. Each Get method creates a new ContextMenuStrip and hands it to a
 * Populate method. On the medication path, PopulateNotAdministeredContextMenu fetches the general
 * reason table itself; on the lab path, the lab reason table is fetched first and passed in. Both
 * server queries use a key generated from the SecurityContext object held in Cache. Every filled
 * menu gets a fixed "Skip" item, then a separator, then one item per reason row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velreto.Server;
using Velreto.ServerProxy;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;


namespace Velreto.Client.EMROrders
{
    /// <summary>
    /// Pairs a set ID and description, optionally with a document type; the two-argument
    /// constructor leaves the type ID at int.MinValue and the type name empty.
    /// </summary>
    public class clsDocSetListItem
    {
        #region Data Members

        private int mintSetID = int.MinValue;
        private string mstrSetDesc = string.Empty;
        private int mintDocumentTypeID = int.MinValue;
        private string mstrDocumentTypeName = string.Empty;

        #endregion

        #region Constructors

        public clsDocSetListItem(int pintSetID, string pstrSetDescription)
        {
            mintSetID = pintSetID;
            mstrSetDesc = pstrSetDescription;
        }

        public clsDocSetListItem(int pintSetID, string pstrSetDescription, int pintDocTypeId, string pstrDocTypeName)
        {
            mintSetID = pintSetID;
            mstrSetDesc = pstrSetDescription;
            mintDocumentTypeID = pintDocTypeId;
            mstrDocumentTypeName = pstrDocTypeName;

        }

        #endregion

        #region Properties

        public int SetID
        {
            get { return mintSetID; }
            set { mintSetID = value; }
        }

        public string SetDescription
        {
            get { return mstrSetDesc; }
            set { mstrSetDesc = value; }
        }
        public int DocumentTypeID
        {
            get { return mintDocumentTypeID; }
            set { mintDocumentTypeID = value; }
        }
        public string DocumentTypeName
        {
            get { return mstrDocumentTypeName; }
            set { mstrDocumentTypeName = value; }
        }

        #endregion


    }
    
    public class bizOrderAdministration 
    {
        #region NotAdministeredContextMenu

        /// <summary>
        /// Fills the strip only when it has no items yet, so calling it again on a filled strip
        /// changes nothing. A null table makes it load the general reason table from the server.
        /// </summary>
        public static void PopulateNotAdministeredContextMenu(ref System.Windows.Forms.ContextMenuStrip NotAdministeredStrip, DataTable pdtxEMROrderNotAdministeredReason)
        {
            if (NotAdministeredStrip.Items.Count > 0)
                return;

            if (pdtxEMROrderNotAdministeredReason == null)
            {
                Velreto.ServerProxy.EMROrder objEMROrder = new Velreto.Server.EMROrder();
                pdtxEMROrderNotAdministeredReason = objEMROrder.xEMROrderNotAdministeredReasonSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()).Tables[0];
            }

            ToolStripMenuItem ctxSkip;

            ctxSkip = new ToolStripMenuItem("Skip");
            ctxSkip.Name = "Skip";
            // Skip's Tag is the int 70, while each reason item's Tag is its ID as a string, so a
            // click handler reading Tag gets different types.
            ctxSkip.Tag = 70;
            NotAdministeredStrip.Items.Add(ctxSkip);

            ToolStripSeparator ctxSeparator = new ToolStripSeparator();
            NotAdministeredStrip.Items.Add(ctxSeparator);

            foreach (DataRow dr in pdtxEMROrderNotAdministeredReason.Rows)
            {
                // Rows whose ID converts to 0 get no menu item.
                if (Convert.ToInt32(dr["ID"]) != 0)
                {
                    ToolStripMenuItem ctxMenuItem = new ToolStripMenuItem(Convert.ToString(dr["Description"]));
                    // Name and text both come from Description, so two rows with the same
                    // description give items with the same Name.
                    ctxMenuItem.Name = Convert.ToString(dr["Description"]);
                    ctxMenuItem.Tag = Convert.ToString(dr["ID"]);
                    NotAdministeredStrip.Items.Add(ctxMenuItem);
                }
            }
        }

        public static ContextMenuStrip GetMedNotAdministeredContextMenu()
        {
            ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
            PopulateMedNotAdministeredContextMenu(ref contextMenuStrip);
            return contextMenuStrip;
        }
        public static void PopulateMedNotAdministeredContextMenu(ref System.Windows.Forms.ContextMenuStrip NotAdministeredStrip)
        {
            // Passing null makes the shared method fetch the medication reason table itself.
            PopulateNotAdministeredContextMenu(ref NotAdministeredStrip, null);
        }
        public static ContextMenuStrip GetLabNotAdministeredContextMenu()
        {
            ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
            PopulateLabNotAdministeredContextMenu(ref contextMenuStrip);
            return contextMenuStrip;
        }
        public static void PopulateLabNotAdministeredContextMenu(ref System.Windows.Forms.ContextMenuStrip NotAdministeredStrip)
        {
            // The lab reason table is fetched on every call, even when the strip already has items
            // and the shared method then returns without using it.
            Velreto.ServerProxy.EMROrder objEMROrder = new Velreto.Server.EMROrder();
            DataTable pdtxEMRLabOrderNotAdministeredReason = objEMROrder.xEMRLabOrderNotAdministeredReasonSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()).Tables[0];
            PopulateNotAdministeredContextMenu(ref NotAdministeredStrip, pdtxEMRLabOrderNotAdministeredReason);
        }
        #endregion NotAdministeredContextMenu
    }
}
