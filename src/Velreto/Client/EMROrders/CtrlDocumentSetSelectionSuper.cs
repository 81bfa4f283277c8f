/*
 * Shows the descriptions of the chosen instruction or documentation sets in a list, backed by an
 * array of set IDs that are looked up in a table of all sets. Initialize supplies the set type and
 * that table, and SetIDs or PreSeletedSets then fill the list by filtering the table on the ID
 * column chosen by the set type. The "..." button opens a selection dialog seeded with the current
 * IDs and replaces them when the dialog returns OK. The clear button removes the selected entry
 * from both the array and the list. Both paths raise SetChanged and mark HasSelectionChanged, and
 * list selection changes are passed on through SelectedIndexChanged.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Web;

using Velreto.Client.Common;
using Velreto.Client.EMR;


namespace Velreto.Client.EMROrders
{
    public partial class CtrlDocumentSetSelectionSuper : UserControl
    {
        public event EventHandler SetChanged;
        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Set to true by RaiseSetChangedEvent and never reset in this class, so it reports whether
        /// the sets have changed at any point since construction.
        /// </summary>
        protected bool mblnHasSelectionChanged = false;

        protected EMRDocumentSetType mSetType;
        protected DataTable mtblSets;
        /// <summary>
        /// Starts as an empty array rather than null, so the dialog and the clear logic can read it
        /// before any IDs are assigned.
        /// </summary>
        protected int[] marrSetIDs = new int[0];

        private bool mblnHasExistingSets = false;


        #region Properties

        [Browsable(false)]
        public bool HasSelectionChanged
        {
            get
            {
                return mblnHasSelectionChanged;
            }
        }

        public EMRDocumentSetType SetType
        {
            get
            {
                return mSetType;
            }
            set
            {
                mSetType = value;

                // A default title is filled in only when the label is empty, so a Title assigned
                // before SetType is kept; any other set type leaves the label blank.
                if (lblTitle.Text.Length == 0)
                {
                    switch (mSetType)
                    {
                        case EMRDocumentSetType.InstructionSet:
                            lblTitle.Text = "Instruction Sets";
                            break;

                        case EMRDocumentSetType.DocumentationSet:
                            lblTitle.Text = "Documentation Sets";
                            break;
                    }
                }

            }
        }

        public string Title
        {
            get
            {
                return lblTitle.Text;
            }
            set
            {
                lblTitle.Text = value;
            }
        }

        public Font TitleFont
        {
            get
            {
                return lblTitle.Font;
            }
            set
            {
                lblTitle.Font = value;
            }
        }

        [Browsable(false)]
        public int[] SetIDs
        {
            get
            {
                return marrSetIDs;
            }            
            // Initialize must have supplied mtblSets and the set type before this runs. IDs are
            // looked up one at a time, so the list follows the array order rather than the table
            // order; for example, IDs {7, 3} list the description for 7 first. An ID with no
            // matching row adds nothing to the list.
            set
            {
                marrSetIDs = value;

                lstSets.Items.Clear();

                string strFilterField = string.Empty;

                switch (mSetType)
                {
                    case EMRDocumentSetType.InstructionSet:
                        strFilterField = "EMRInstructionSetID";
                        break;

                    case EMRDocumentSetType.DocumentationSet:
                        strFilterField = "EMRDocumentationSetID";
                        break;
                }

                foreach (int intID in marrSetIDs)
                {
                    foreach (DataRow drSet in mtblSets.Select(strFilterField + " = " + intID))
                    {
                        lstSets.Items.Add(Convert.ToString(drSet["Description"]));
                    }
                }
            }
        }

        [Browsable(false)]
        public DataTable PreSeletedSets
        {
            // Reads each row's ID column for the current set type, so SetType or Initialize must
            // be set first. An empty table still clears the list and sets HasExistingSets to
            // false.
            set
            {
                string strFilterField = string.Empty;
 
                switch (mSetType)
                {
                    case EMRDocumentSetType.InstructionSet:
                        strFilterField = "EMRInstructionSetID";
                        break;

                    case EMRDocumentSetType.DocumentationSet:
                        strFilterField = "EMRDocumentationSetID";
                        break;
                }

                // assuming there is only one ID field per data row
                int[] arrIDsSelected = new int[value.Rows.Count];
                for (int i = 0; i < value.Rows.Count; i++)
                    arrIDsSelected[i] = Convert.ToInt32((value.Rows[i][strFilterField]));

                mblnHasExistingSets = arrIDsSelected.Length > 0;
                this.SetIDs = arrIDsSelected;
            }
        }

        public bool HasExistingSets
        {
            get
            {
                return mblnHasExistingSets;
            }
        }

        [Browsable(false)]
        public string SetDescriptions
        {
            get
            {
                // Each description is followed by a line break, so two sets yield "A", newline,
                // "B", newline; an empty list yields an empty string.
                StringBuilder sbDescriptions = new StringBuilder();

                foreach (object item in lstSets.Items)
                {
                    sbDescriptions.AppendLine(Convert.ToString(item));
                }

                return sbDescriptions.ToString();
            }
        }

        [Browsable(false)]
        public int SelectedIndex
        {
            get
            {
                return lstSets.SelectedIndex;
            }
        }

        #endregion Properties

        public CtrlDocumentSetSelectionSuper()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This overload keeps the set type already held, so only the table is replaced.
        /// </summary>
        public virtual void Initialize(DataTable ptblSets)
        {
            Initialize(mSetType, ptblSets);
        }

        public void Initialize(EMRDocumentSetType pSetType, DataTable ptblSets)
        {
            mSetType = pSetType;
            mtblSets = ptblSets;
        }

        /// <summary>
        /// The dialog works on the same type and table. Its IDs replace the current ones only on
        /// OK, so a cancelled dialog changes nothing and raises no event.
        /// </summary>
        protected virtual void btnSelect_Click(object sender, EventArgs e)
        {
            frmDocumentSetSelectSuper frmSelect = new frmDocumentSetSelectSuper();
            frmSelect.Initialize(mSetType, mtblSets);
            frmSelect.SelectedIDs = marrSetIDs;
            frmSelect.ShowDialog(this.ParentForm);

            if (frmSelect.DialogResult == DialogResult.OK)
            {
                SetIDs = frmSelect.SelectedIDs;
                RaiseSetChangedEvent();

                // Enabling Clear and selecting the first row both depend on the list rebuilt by
                // SetIDs. Selecting index 0 also runs lstSets_SelectedIndexChanged.
                btnClear.Enabled = lstSets.Items.Count > 0;

                if (lstSets.Items.Count > 0)
                {
                    lstSets.SelectedIndex = 0;
                }
            }
        }

        protected virtual void btnClear_Click(object sender, EventArgs e)
        {
            // The selected ID is overwritten with int.MinValue as a marker, and every other entry
            // is copied into an array one element shorter. This relies on list position i showing
            // marrSetIDs[i]. For example, IDs {4, 9, 2} with index 1 selected become {4, 2}.
            if (lstSets.SelectedItem != null)
            {
                // Mark selected set for removale.
                marrSetIDs[lstSets.SelectedIndex] = int.MinValue;

                // Remove marked item from collection.
                int[] arrSetIDs = new int[marrSetIDs.Length - 1];
                int idxSetItem = 0;

                for (int i = 0; i < marrSetIDs.Length; i++)
                {
                    if (marrSetIDs[i] > int.MinValue)
                    {
                        arrSetIDs[idxSetItem] = marrSetIDs[i];
                        idxSetItem++;
                    }
                }

                marrSetIDs = arrSetIDs;

                // Remove selected item from ListBox.
                lstSets.Items.RemoveAt(lstSets.SelectedIndex);

                RaiseSetChangedEvent();
            }
        }

        protected virtual void lstSets_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clear is enabled only while a list item is selected.
            btnClear.Enabled = lstSets.SelectedIndex > -1;

            if (SelectedIndexChanged != null)
                SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Marks the control as changed before notifying, so SetChanged handlers already see
        /// HasSelectionChanged as true.
        /// </summary>
        protected void RaiseSetChangedEvent()
        {
            mblnHasSelectionChanged = true;

            if (SetChanged != null)
            {
                SetChanged(this, new EventArgs());
            }
        }
    }
}
